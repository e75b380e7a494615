using System.Windows;

// Стили по умолчанию для контролов библиотеки лежат в Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
