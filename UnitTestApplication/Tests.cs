/*
 * Tests FireForm's starting values and MainPage's save button through automation peers. Before
 * each test, TestInit builds a new FireForm and MainPage and adds the page to the test panel, so
 * no state carries between tests. The asynchronous tests find the first question's TextBox in the
 * page's visual tree, set its text through a value provider, and queue steps that wait until the
 * save button's enabled state matches the entry.
 */
using System;
using Microsoft.Silverlight.Testing;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SilverlightApplication1;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Media;
using System.Windows.Controls;

namespace UnitTestApplication
{
    [TestClass]
    public class Tests : SilverlightTest
    {
        protected FireForm fireForm;
        protected MainPage mainPage;

        [TestInitialize]
        public void TestInit()
        {
            this.fireForm = new FireForm();
            this.mainPage = new MainPage();

            // Adding the page to the test panel puts it in the visual tree that GetFirstTextBox
            // walks.
            TestPanel.Children.Add(this.mainPage);
        }

        [TestMethod]
        public void ClientName_is_set_correctly()
        {
            Assert.AreEqual(fireForm.ClientName,"BOOM");
        }

        [TestMethod]
        public void ProjectName_is_set_correctly()
        {
            Assert.AreEqual(fireForm.ProjectName, "My Project");
        }

        [TestMethod]
        public void FormItems_Has_one_Item()
        {
            Assert.AreEqual(fireForm.FormItems.Count,1);
        }

        [Asynchronous]
        [TestMethod]
        public void if_a_response_is_entered_then_enable_button()
        {
            TextBox tb1;
            IValueProvider valueProvider;
            tb1 = GetFirstTextBox();
            if (tb1 == null)
                throw new Exception("cant find textbox");

            valueProvider = new TextBoxAutomationPeer(tb1);
            var buttonPeer = new ButtonAutomationPeer(this.mainPage.SaveTheModel);
            IInvokeProvider buttonInvoker = buttonPeer;

            EnqueueCallback(() => valueProvider.SetValue("hello"));
            // The conditional is checked again until the button reports enabled, so the invoke
            // step runs only after the entered text has enabled it.
            EnqueueConditional(() => buttonPeer.IsEnabled());
            EnqueueCallback(() => buttonInvoker.Invoke());
            EnqueueTestComplete();


        }


        [Asynchronous]
        [TestMethod]
        public void if_a_response_is_NOT_entered_then_button_not_enabled()
        {
            TextBox tb1;
            IValueProvider valueProvider;
            tb1 = GetFirstTextBox();
            if (tb1 == null)
                throw new Exception("cant find textbox");

            valueProvider = new TextBoxAutomationPeer(tb1);
            var buttonPeer = new ButtonAutomationPeer(this.mainPage.SaveTheModel);

            // A single space is the entry here; the test expects whitespace alone to leave the
            // button disabled.
            EnqueueCallback(() => valueProvider.SetValue(" "));
          
            EnqueueConditional(() => !buttonPeer.IsEnabled());
            EnqueueTestComplete();


        }

        TextBox GetFirstTextBox()
        {
            DependencyObject child;
            TextBox tb1 = null;
            int childCount;
            /* get pointer to 1st control (textbox) in the list of questions */
            child = VisualTreeHelper.GetChild(this.mainPage.ListOfQuestions, 0);  //choose item 0 

            childCount = VisualTreeHelper.GetChildrenCount(child);
            // Descends through elements that each have exactly one child; for example item 0 with
            // one child, whose child has one child, whose child has two, stops at that last node.
            while (childCount == 1)  {
                child = VisualTreeHelper.GetChild(child, 0);
                childCount = VisualTreeHelper.GetChildrenCount(child);
            }
            // No children, or three or more, ends the search with an exception; a second child
            // that is not a TextBox fails the cast.
            if (childCount == 2)
            {
                tb1 = (TextBox)VisualTreeHelper.GetChild(child, 1); // the FormItem is 2nd child (the StackPanel is 1st). We need it's child (the 'TextBox')
            }
            else
            {
                throw new Exception("cant find");
            }
            return tb1;
        }
    }
}
