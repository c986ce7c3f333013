/*
 * Builds the caller-facing RecognitionResult from a recognized engine document and its template.
 * When the old behaviour is on, GetUserResult first caches one coordinate transform per page. For
 * each template leaf field, it then finds the engine field by name, fills typed and text values,
 * and grows a bounding rectangle through CalcRect. CalcRect and FillTextValue read the cached
 * transforms, whose matrices are disposed at the end of GetUserResult.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Globalization;
using System;
using TORLATIX.Objects;
using TORLATIX.Tools;
using FCEngine;

namespace TORLATIX.Recognition
{
  internal class RecognitionResultCreator
  {
    private IEngine _engine;
    private RecognitionEngineParams _recognitionParams;

    public RecognitionResultCreator(IEngine engine, RecognitionEngineParams recognitionParams)
    {
      _engine = engine;
      _recognitionParams = recognitionParams;
    }

    public RecognitionResult GetUserResult(IDocument document, WorkTemplate template, Bitmap bitmap)
    {
      if (!_recognitionParams.AllowNewBehaviour)
        CreateCoordsCache(document);

      IFields sections = document.Sections;
      // Converts the first page's rotation to degrees. Any other value, including no rotation,
      // leaves 0.
      RotationTypeEnum rotationType = document.Pages[0].ImageRotation;
      int imageRotation = 0;
      switch (rotationType)
      {
        case RotationTypeEnum.RT_Clockwise:
          imageRotation = 90;
          break;
        case RotationTypeEnum.RT_Upsidedown:
          imageRotation = 180;
          break;
        case RotationTypeEnum.RT_Counterclockwise:
          imageRotation = 270;
          break;
      }

      RecognitionResult recognitionResult = new RecognitionResult(template, bitmap, imageRotation, _recognitionParams.AllowNewBehaviour);
      // Leaves that share a name produce a single block. A later duplicate replaces the earlier
      // block only when the earlier one was not found and the new one was. After a duplicate, i
      // moves to just past the existing block, so leaves A, B, A, C end up ordered A, C, B.
      var names = new HashSet<string>();
      var leafFields = new List<TemplateField>(template.GetLeafFields());

      int i = 0;
      foreach (TemplateField leaf in leafFields)
      {
        ResultBlock block = this.getBlock(sections, leaf);

        if (!names.Contains(leaf.Name))
        {
          recognitionResult.Blocks.Insert(i, block);
          i++;
          names.Add(leaf.Name);
        }
        else
        {
          for (int j = 0; j < recognitionResult.Blocks.Count; j++)
          {
            var currentBlock = recognitionResult.Blocks[j];
            if (currentBlock.Field.Name == leaf.Name)
            {
              if (!currentBlock.IsFound && block.IsFound)
                recognitionResult.Blocks[j] = block;

              i = j + 1;
              break;
            }
          }
        }

      }
      if (_coordsCache != null)
        _coordsCache.ForEach(matrix => matrix.Dispose());
      return recognitionResult;
    }

    /// <summary>
    /// Starts from an empty block for the template field and returns it unchanged when no engine
    /// field has that name. The rectangle is the union of every region rectangle in every block.
    /// Text is filled for all value types except picture and date-time, using the page of the last
    /// block.
    /// </summary>
    private ResultBlock getBlock(IFields sections, TemplateField templateField)
    {
      // This is always true here, so per-character data is collected whenever both text and a page
      // are available.
      bool getSymbolData = true;

      ResultBlock resultBlock = new ResultBlock(templateField);

      var actualField = sections.FindFieldByNameRec(templateField.Original);
      if (actualField == null)
      {
        return resultBlock;
      }

      switch (actualField.FieldDefinition.ValueType)
      {
        case FieldValueTypeEnum.FVT_Number:
          this.FillNumberValue(actualField.Value, resultBlock, getSymbolData);
          break;

        case FieldValueTypeEnum.FVT_DateTime:
          this.FillDateTimeValue(actualField.Value, resultBlock, getSymbolData);
          break;

        case FieldValueTypeEnum.FVT_Currency:
          FillCurrencyValue(actualField.Value, resultBlock, getSymbolData);
          break;

        case FieldValueTypeEnum.FVT_Choice:
          FillChoiceValue(actualField.Value, resultBlock);
          break;

        case FieldValueTypeEnum.FVT_Boolean:
          this.FillBooleanValue(actualField.Value, resultBlock);
          break;
      }

      IPage commonPage = null;
      for (int i = 0; i < actualField.Blocks.Count; ++i)
      {
        var block = actualField.Blocks.Item(i);
        commonPage = block.Page;
        IRegion region = block.Region;
        for (int j = 0; j < region.Count; ++j)
        {
          resultBlock.Rect = resultBlock.Rect.Include(this.CalcRect(block.Page.Index, region[j], region.get_Top(j),
              region.get_Right(j), region.get_Bottom(j)));
        }
      }

      if (actualField.FieldDefinition.ValueType != FieldValueTypeEnum.FVT_Picture && actualField.FieldDefinition.ValueType != FieldValueTypeEnum.FVT_DateTime)
      {
        this.FillTextValue(actualField.Value, resultBlock, getSymbolData, commonPage);
      }

      return resultBlock;
    }

    /// <summary>
    /// Кэширование матриц пересчета координат
    /// </summary>
    public void CreateCoordsCache(IDocument doc)
    {
      // Builds one affine matrix per page that maps base-image coordinates to deskewed ones, by
      // converting the origin, top-right and bottom-left corners. Each edge vector is divided by
      // width or height, and the converted origin becomes the offset. For example, a
      // 1000-pixel-wide page whose top-right corner moves 5 pixels down gives m12 = 5/1000 =
      // 0.005.
      _coordsCache = new List<Matrix>();

      for (int i = 0; i < doc.Pages.Count; ++i)
      {
        IImageDocument currentImage = doc.Pages[i].Image;
        // The colour image size is used when a colour image exists; otherwise the black-and-white
        // size is used.
        int width = (currentImage.ColorImage == null) ? currentImage.BlackWhiteImage.Width : currentImage.ColorImage.Width;
        int height = (currentImage.ColorImage == null) ? currentImage.BlackWhiteImage.Height : currentImage.ColorImage.Height;

        int x = 0, y = 0, x1 = width, y1 = 0, x2 = 0, y2 = height;
        currentImage.ConvertCoordinates(ImageTypeEnum.IT_Base, ImageTypeEnum.IT_Deskewed, ref x, ref y);
        currentImage.ConvertCoordinates(ImageTypeEnum.IT_Base, ImageTypeEnum.IT_Deskewed, ref x1, ref y1);
        currentImage.ConvertCoordinates(ImageTypeEnum.IT_Base, ImageTypeEnum.IT_Deskewed, ref x2, ref y2);

        _coordsCache.Add(new Matrix((float)(x1 - x) / width, (float)(y1 - y) / width,
                                  (float)(x2 - x) / height, (float)(y2 - y) / height,
                                  x, y));
      }
    }

    /// <summary>
    /// In the old behaviour, all four corners are transformed through the cached matrix for
    /// pageIndex, which must come from the same document. Each edge is the average of its two
    /// corners, so left corners at x 101 and 104 give a left edge of 102 by integer division.
    /// </summary>
    private Rect CalcRect(int pageIndex, int left, int top, int right, int bottom)
    {
      var points = new Point[]
            {
                new Point(left, top),
                new Point(left, bottom),
                new Point(right, top),
                new Point(right, bottom)
            };
      if (!_recognitionParams.AllowNewBehaviour)
        _coordsCache[pageIndex].TransformPoints(points);

      return new Rect(Avg(points[0].X, points[1].X), Avg(points[0].Y, points[2].Y),
                                Avg(points[2].X, points[3].X), Avg(points[1].Y, points[3].Y));
    }

    private int Avg(int x, int y)
    {
      return (x + y) / 2;
    }

    /// <summary>
    /// A null value leaves the block's boolean and text values as they were.
    /// </summary>
    private void FillBooleanValue(IFieldValue value, ResultBlock block)
    {
      if (value == null)
      {
        return;
      }

      block.BoolValue = value.AsBoolean;
      block.TextValue = value.AsString;
    }

    private void FillChoiceValue(IFieldValue value, ResultBlock block)
    {
      block.TextValue = value.AsString;
    }

    private void FillCurrencyValue(IFieldValue value, ResultBlock block, bool getSymbolData)
    {
      block.TextValue = value.AsString;
      block.DoubleValue = value.AsDouble;
    }

    /// <summary>
    /// Dates after ZeroTime are formatted in the Russian short date pattern; any other date falls
    /// back to the engine's raw string.
    /// </summary>
    private void FillDateTimeValue(IFieldValue value, ResultBlock block, bool getSymbolData)
    {
      block.DateValue = value.AsDateTime;
      if (block.DateValue > ZeroTime)
      {
        block.TextValue = block.DateValue.ToString("d", DateFormatCulture);
      }
      else
      {
        block.TextValue = value.AsString;
      }
    }

    private void FillNumberValue(IFieldValue value, ResultBlock block, bool getSymbolData)
    {
      block.TextValue = value.AsString;
      block.IntValue = (int)value.AsInteger;
    }

    private static readonly DateTime ZeroTime = new DateTime(1601, 1, 1);
    private static readonly CultureInfo DateFormatCulture = new CultureInfo(@"ru-RU");

    /// <summary>
    /// With symbol data, builds the text one ResultChar at a time, each with its suspicious flag
    /// and a rectangle mapped through CalcRect, reusing a single CharParams object. Without a page
    /// or text, or if anything in that loop throws, the plain string value is used instead.
    /// </summary>
    private void FillTextValue(IFieldValue value, ResultBlock block, bool getSymbolData, IPage page)
    {
      if (value == null)
      {
        return;
      }
      try
      {
        var text = value.AsText;
        if (page != null && text != null && getSymbolData)
        {
          block.TextValue = new ParamString<ResultChar>();
          ICharParams charParams = _engine.CreateCharParams();
          for (int i = 0; i < text.Length; ++i)
          {
            text.GetCharParams(i, charParams);
            IRectangle r = charParams.Rectangle;
            Rect rect = this.CalcRect(page.Index, r.Left, r.Top, r.Right, r.Bottom);
            block.TextValue = block.TextValue + new ResultChar(text.Text[i], charParams.IsSuspicious, rect);
          }
        }
        else
        {
          block.TextValue = value.AsString;
        }
      }
      catch
      {
        block.TextValue = value.AsString;
      }
    }

    /// <summary>
    /// Stays null under the new behaviour, because CreateCoordsCache is not called then and
    /// CalcRect does not read it.
    /// </summary>
    private List<Matrix> _coordsCache;
  }
}
