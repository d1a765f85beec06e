using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    /// <summary>
    /// Shows a FireForm through its DataContext and saves it once every question has a response.
    /// </summary>
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// The key under which the saved form is kept in the application settings.
        /// </summary>
        private const string FormKey = "FireForm";

        private readonly FireForm form = new FireForm();

        public MainPage()
        {
            this.InitializeComponent();
            this.DataContext = this.form;
        }

        /// <summary>
        /// Puts the text into its FormItem at once, since a TwoWay binding would wait for the box to
        /// lose focus, and enables saving only while every response holds more than white space.
        /// </summary>
        private void Response_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            ((FormItem)box.DataContext).Response = box.Text;
            this.SaveTheModel.IsEnabled = this.form.FormItems.All(
                item => item.Response != null && item.Response.Trim().Length > 0);
        }

        private void SaveTheModel_Click(object sender, RoutedEventArgs e)
        {
            IsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
            settings[FormKey] = this.form;
            settings.Save();
        }
    }
}
