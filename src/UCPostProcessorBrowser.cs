/*
 * Lists the text post-processors offered by the main form in a drop-down, with a "[Nothing]" entry
 * first, and returns the chosen one.
 */
using DRABEVIK.QITAInterfaces;
using DRABEVIK.My;
using System.Windows.Forms;

namespace DRABEVIK
{
    public class UCPostProcessorBrowser : ComboBoxEx
    {
        public UCPostProcessorBrowser()
        {
        }

        public IQITATextPostProcessors SelectedPostProcessor
        {
            get
            {
                // A stored object that is null or not a post-processor fails this test, so the
                // getter yields null.
                if (SelectedStoredObject is IQITATextPostProcessors) return (IQITATextPostProcessors)SelectedStoredObject;
                return null;
            }
        }

        public void Fill()
        {
            // Clearing first lets Fill be called again to rebuild the list without duplicating
            // entries.
            Items.Clear();
            DropDownStyle = ComboBoxStyle.DropDownList;
            AddItem("[Nothing]");
            foreach (IQITATextPostProcessors postprocessor in MyProject.Forms.Form1.AvailablePostProcessors)
            {
                AddItem(postprocessor.Name, postprocessor.Description, postprocessor.Group, null, postprocessor);
            }
        }
    }
}
