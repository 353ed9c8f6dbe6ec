using System.Drawing;
using System.Windows.Forms;

namespace DRABEVIK
{
    /// <summary>
    /// A combo box whose items may carry a description, a group, an image and a stored object.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public class ComboBoxExItem
        {
            public string Name;
            public string Description;
            public string Group;
            public Image Image;
            public object StoredObject;

            public override string ToString()
            {
                return Name;
            }
        }

        public void AddItem(string sText)
        {
            AddItem(sText, null, null, null, null);
        }

        public void AddItem(string sName, string sDescription, string sGroup, Image image, object storedObject)
        {
            Items.Add(new ComboBoxExItem { Name = sName, Description = sDescription, Group = sGroup, Image = image, StoredObject = storedObject });
            if (SelectedIndex < 0) SelectedIndex = 0;
        }

        public object SelectedStoredObject
        {
            get
            {
                ComboBoxExItem item = SelectedItem as ComboBoxExItem;
                return item != null ? item.StoredObject : null;
            }
        }
    }
}
