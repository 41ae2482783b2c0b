// Stand-in for Dna2.Forms' PropertyGridEx: a PropertyGrid that shows and edits a collection
// of custom properties (Item), each under its name and category, with its editor or mask.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Dna2.Forms
{
    /// <summary>
    /// A property that the grid shows
    /// </summary>
    public class CustomProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool IsReadOnly { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public bool IsPassword { get; set; }
        public UITypeEditor CustomEditor { get; set; }
        public bool UseFolderBrowser { get; set; }
        public bool UseFileNameBrowser { get; set; }
    }

    /// <summary>
    /// The properties of a PropertyGridEx
    /// </summary>
    public class CustomPropertyCollection : List<CustomProperty>
    {
        public void Add(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            Add(new CustomProperty { Name = name, Value = value, IsReadOnly = readOnly, Category = category,
                Description = description, Visible = visible });
        }
    }

    public class PropertyGridEx : PropertyGrid
    {
        public CustomPropertyCollection Item { get; } = new CustomPropertyCollection();

        /// <summary>
        /// Shows the items as they are now
        /// </summary>
        public override void Refresh()
        {
            SelectedObject = new ItemsDescriptor(Item);
            base.Refresh();
        }

        /// <summary>
        /// The object that the grid edits: one property for each visible item
        /// </summary>
        private class ItemsDescriptor : CustomTypeDescriptor
        {
            private readonly CustomPropertyCollection m_items;

            public ItemsDescriptor(CustomPropertyCollection items)
            {
                m_items = items;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return new PropertyDescriptorCollection(m_items.Where(i => i.Visible)
                    .Select(i => (PropertyDescriptor)new ItemDescriptor(i)).ToArray());
            }

            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return this;
            }
        }

        /// <summary>
        /// A FolderNameEditor that browses with FolderBrowserDialog (Mono's own browser is not implemented)
        /// </summary>
        private class FolderEditor : FolderNameEditor
        {
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = value as string })
                    return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : value;
            }
        }

        /// <summary>
        /// A FileNameEditor that browses with OpenFileDialog (Mono's own EditValue is not implemented)
        /// </summary>
        private class FileEditor : FileNameEditor
        {
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                using (var dialog = new OpenFileDialog { FileName = value as string, CheckFileExists = false })
                    return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : value;
            }
        }

        private class ItemDescriptor : PropertyDescriptor
        {
            private readonly CustomProperty m_item;

            public ItemDescriptor(CustomProperty item)
                : base(item.Name, new Attribute[] { new CategoryAttribute(item.Category),
                    new DescriptionAttribute(item.Description), new PasswordPropertyTextAttribute(item.IsPassword) })
            {
                m_item = item;
            }

            public override Type ComponentType => typeof(ItemsDescriptor);
            public override bool IsReadOnly => m_item.IsReadOnly;
            public override Type PropertyType => m_item.Value?.GetType() ?? typeof(string);
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
            public override object GetValue(object component) => m_item.Value;
            public override void SetValue(object component, object value) => m_item.Value = value;

            public override object GetEditor(Type editorBaseType)
            {
                if (m_item.CustomEditor != null)
                    return m_item.CustomEditor;
                if (m_item.UseFolderBrowser)
                    return new FolderEditor();
                if (m_item.UseFileNameBrowser)
                    return new FileEditor();
                return base.GetEditor(editorBaseType);
            }
        }
    }
}
