namespace PowerFinder.Properties
{


    /// <summary>
    ///   Klasa zasobu wymaga dokonania typu, między innymi za pomocą narzędzia ResGen lub narzędzia Visual Studio.
    ///   Aby dodać lub usunąć członka, należy zmodyfikować plik .ResX, a następnie ponownie uruchomić narzędzie ResGen
    ///   z opcją /str lub przebudować projekt VS.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder
    // firmy Biblioteka klasy. Aby dodać lub usunąć członka, edytuj plik ResX, a następnie
    // uruchom element ResGen ponownie z opcją /str lub przebuduj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager wykorzystywane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PowerFinder.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Zastępuje właściwość CurrentUICulture bieżącego wątku dla wszystkich przypadków
        ///   przeszukiwania zasobów za pomocą klasy przypisanego typu, przy użyciu zdefiniowanej klasy.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static global::System.Drawing.Icon PowerFinder
        {
            get
            {
                object obj = ResourceManager.GetObject("PowerFinder", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
