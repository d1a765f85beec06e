using System.Runtime.CompilerServices;

// Silverlight's XAML compiler makes the fields of named elements internal; the test application
// reads MainPage.SaveTheModel and MainPage.ListOfQuestions.
[assembly: InternalsVisibleTo("UnitTestApplication")]
