/*
 * A modal settings form whose property grid the caller fills and reads back. The form only exposes
 * the grid, and its OK and Cancel buttons set the DialogResult the caller checks.
 */
using System.Windows.Forms;

namespace ELSARIA.EasyList.General.Components.UI {
    /// <summary>
    /// Shows the parameters of an action in a property grid, to be edited and confirmed with OK
    /// </summary>
    public partial class ActionParameterUI : Form {

        public ActionParameterUI()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The grid that holds the parameters
        /// </summary>
        public Dna2.Forms.PropertyGridEx Properties {
            get { return this.propertyGrid; }
        }
    }
}
