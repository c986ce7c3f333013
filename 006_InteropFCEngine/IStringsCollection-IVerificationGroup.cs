/*
 * Declares COM interop interfaces through which .NET code reaches engine objects: a string
 * collection, a table with its columns and separator lines, marked-up text and text blocks, text
 * export and recognition settings, undo control, and a verification group. Each interface is
 * ComImport with a fixed Guid, so the runtime wraps the engine's object and forwards every call to
 * it; no logic runs in .NET. ComImport calls go through vtable slots, so members must stay in the
 * engine's declared order and keep their DispIds. Strings cross as BSTR, and object arguments
 * cross as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    // Контейнер для строк.
    [ComImport, Guid("90001000-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IStringsCollection
    {
        // Элемент.
        [DispId(0)]
        [IndexerName("Element")]
        string this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        // Возвращает количество элементов в коллекции.
        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Возвращает указанный элемент коллекции.
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
        // Вставляет в коллекцию элемент.
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In][MarshalAs(UnmanagedType.BStr)] string Value, [In] int Index);
        // Добавляет элемент в конец коллекции.
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In][MarshalAs(UnmanagedType.BStr)] string Value);
        // Удаляет элемент из коллекции.
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
        // Удаляет все элементы из коллекции.
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        // Выполняет копирование элементов из другой коллекции.
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] IStringsCollection From);
    }

    // Таблица.
    [ComImport, Guid("90002029-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITableBlock
    {
        // Число ячеек по горизонтали.
        [DispId(1)]
        int BoundColumnsCount { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Число ячеек по вертикали.
        [DispId(2)]
        int RowsCount { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Возвращает указанную ячейку.
        [DispId(3)]
        [IndexerName("Cell")]
        IBlock this[[In] int I, [In] int J] { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Возвращает коллекцию вертикальных линий разграфки.
        [DispId(4)]
        ITableColumns Columns { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Возвращает коллекцию горизонтальных линий разграфки.
        [DispId(5)]
        ILongsCollection HSeparators { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Поиск ячейки по координатам
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock FindCellBlock([In] int X, [In] int Y);
        // Добавляет в таблицу вертикальную линию разграфки.
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableColumn AddColumn([In] int X);
        // Удаляет из таблицы вертикальную линию разграфки.
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteColumn([In] int X);
        // Добавляет в таблицу горизонтальную линию разграфки.
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddHSeparator([In] int Y);
        // Удаляет из таблицы горизонтальную линию разграфки.
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteHSeparator([In] int Y);
    }

    // Столбец таблицы.
    [ComImport, Guid("90002048-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITableColumn
    {
        // Определение поля, с которым связан данный столбец.
        [DispId(1)]
        IFieldDefinition FieldDefinition { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Позиция левой границы.
        [DispId(2)]
        int LeftBorder { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Позиция правой границы.
        [DispId(3)]
        int RightBorder { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    // Контейнер для столбцов таблицы.
    [ComImport, Guid("90002049-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITableColumns
    {
        // Возвращает количество столбцов таблицы.
        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Возвращает указанный столбец.
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableColumn Item([In] int Index);
    }

    // Текст.
    [ComImport, Guid("9000201B-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IText
    {
        // Возвращает текст.
        [DispId(1)]
        string Text { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        // Текст без разметки.
        [DispId(2)]
        string PlainText { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        // Длина.
        [DispId(3)]
        int Length { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Добавляет указанный текст.
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In][MarshalAs(UnmanagedType.Interface)] IText Text, [In] int Pos);
        // Удаляет указанный фрагмент текста.
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int From, [In] int To);
        // Возвращает параметры указанного символа.
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCharParams([In] int Pos, [In][MarshalAs(UnmanagedType.Interface)] ICharParams Params);
        // Устанавливает параметры для группы символов.
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCharParams([In] int Pos, [In] int Count, [In][MarshalAs(UnmanagedType.Interface)] ICharParams Params, int Mask);
        // Возвращает параметры разметки символов по умолчанию.
        [DispId(8)]
        ICharParams DefaultCharParams { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Возвращает следующую позицию за концом сплошного фрагмента текста с заданным набором параметров.
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int NextGroup([In] int Pos, [In] int Mask);
    }

    // Текстовый блок.
    [ComImport, Guid("90002025-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITextBlock
    {
        // Текст.
        [DispId(1)]
        IText Text { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Тип текста.
        [DispId(2)]
        TextTypeEnum TextType { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    // Параметры экспорта в текстовый формат.
    [ComImport, Guid("9000202C-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITextExportParams
    {
        // Тип кодовой страницы.
        [DispId(1)]
        CodePageTypeEnum CodePageType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Кодовая страница.
        [DispId(2)]
        CodePageEnum CodePage { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Кодировка текста.
        [DispId(3)]
        TextEncodingTypeEnum EncodingType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
    }

    // Параметры распознавания текста.
    [ComImport, Guid("9000203D-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITextRecognitionParams
    {
        // Язык распознавания.
        [DispId(1)]
        ILanguage Language { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Тип распознаваемого текста.
        [DispId(2)]
        TextTypeEnum TextType { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Режим распознавания регистра букв.
        [DispId(3)]
        CaseRecognitionModeEnum CaseRecognitionMode { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Вариант распознавания погранично-символьных форм.
        [DispId(4)]
        FieldMarkingTypeEnum FieldMarkingType { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Число знакомест.
        [DispId(5)]
        int CellsCount { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Стиль написания.
        [DispId(6)]
        LanguageIdEnum WritingStyle { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Флаги двух режимов.
        [DispId(7)]
        bool OneWordPerLine { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        /// <summary>
        /// OneLinePerBlock is the second of the two mode flags that the comment above
        /// OneWordPerLine introduces, so it has no comment of its own. Its DispId of 8 appears on
        /// the property and on both accessors, and all three must stay the same, or late-bound
        /// calls will not match this member. Like every member here, its position in the interface
        /// fixes its vtable slot, so it must stay between OneWordPerLine and ErrorHighlightLevel.
        /// </summary>
        [DispId(8)]
        bool OneLinePerBlock { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Уровень выделения ошибок.
        [DispId(9)]
        ErrorHighlightLevelEnum ErrorHighlightLevel { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Параметры предварительной обработки изображения.
        [DispId(10)]
        IImageProcessingParams ImageProcessingParams { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Флаг коррекции позиции блока.
        [DispId(11)]
        bool AdjustPosition { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        // Список возможных типов текста.
        [DispId(12)]
        ILongsCollection PossibleTextTypes { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        // Регион разметки знакомест.
        [DispId(13)]
        IRegion MarkingRegion { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        // Файл с пользовательскими паттернами.
        [DispId(14)]
        string UserPatternsFile { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        // Создание встроенного языка распознавания заданного типа.
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILanguage CreateEmbeddedLanguage([In] LanguageTypeEnum Type, [In][MarshalAs(UnmanagedType.Interface)] ILanguage Prototype);
        // Создание встроенного языка в соответствии с типом данных поля.
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILanguage CreateEmbeddedLanguageByDataType([In] FieldValueTypeEnum Type);
    }

    // Интерфейс IUndoable.
    [ComImport, Guid("90002064-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IUndoable
    {
        // Возвращает текущее состояние возможности отмены/возобновления операций.
        [DispId(1)]
        bool IsUndoRedoEnabled { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Управлять отменой / возобновлением операций.
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableUndoRedo(bool Value);
        // Возвращает возможность отмены действия.
        [DispId(3)]
        bool CanUndo { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Отменить возможное действие.
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        // Возвращает возможность возобновления отменённого действия.
        [DispId(5)]
        bool CanRedo { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Возобновить возможное действие.
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Redo();
        // Начать группу отменяемых действий.
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUndoGroup();
        // Завершить текущую группу отменяемых действий.
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EndUndoGroup();
        // Возвращает состояние факта модификации объекта.
        [DispId(9)]
        bool IsObjectModified { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    // Логическая группа выходных объектов верификации.
    [ComImport, Guid("90002054-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IVerificationGroup
    {
        // Число выходных объектов.
        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        // Выходной объект по индексу.
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationObject Item([In] int Index);
        // Описание группы.
        [DispId(3)]
        string Description { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
