using System;
using FCEngine;
using TORLATIX.Objects;


namespace TORLATIX.Recognition
{
    /// <summary>
    /// TemplateLoader class.
    /// </summary>
    public class TemplateLoader : ITemplateLoader
    {
        /// <summary>
        /// The constructor is private, so no code outside this class can create an instance with
        /// new.
        /// </summary>
        private TemplateLoader()
        {
        }

        /// <summary>
        /// Fills the <see cref="TORLATIX.Objects.TemplateField">TemplateField</see> object.
        /// </summary>
        /// <param name="fields">The instance of <see cref="FCEngine.IFieldDefinitions"/></param>
        /// <param name="parent">parent instance of <see cref="TORLATIX.Objects.TemplateField"/></param>
        private void FillList(IFieldDefinitions fields, TemplateField parent)
        {
            // Copies the definition tree depth-first. Each definition becomes a TemplateField
            // under parent, with its flags copied as they are.
            for (int i = 0; i < fields.Count; i++)
            {
                IFieldDefinition field = fields[i];
                TemplateField item = new TemplateField((FieldValueType)field.ValueType, field.Name, field.Caption);
                item.Multiple = field.IsRepeatable;
                item.Required = field.IsRequired;

                // Children are filled into item before item is attached to parent, so nesting of
                // any depth is reproduced.
                if (field.Children != null)
                    FillList(field.Children, item);

                
                parent.Fields.Add(item);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Performs resources releasing.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
