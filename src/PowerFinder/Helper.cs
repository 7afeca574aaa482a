using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Web.Script;
using System.Runtime.Serialization.Json;

/// <summary>
/// Klasa pomocnicza programu PowerFinder
/// </summary>
namespace PowerFinder
{
    /// <summary>
    /// Klasa służąca do przechowywania informacji o pojedynczym zamówieniu
    /// </summary>
    public class TurboPart
    {
        /// <summary>
        /// Every field is a string, quantities and values too; nothing is parsed here.
        /// </summary>
        public string TurboPartsId;
        public string Twr_Kod;
        public string TwZ_Ilosc;
        public string TwC_Wartosc;
        public string kolumna;
    }

    public class JsonReturn
    {
        public string returnType;
        public TurboPart result;
        public string k;
    }

    /// <summary>
    /// Klasa służąca do przechowywania informacji o pojedynczym zamówieniu
    /// </summary>
    public class Part
    {
        public string TurboPartsId;
        public string Twr_Kod;
        public string TwZ_Ilosc;
        public string TwC_Wartosc;
    }

    /// <summary>
    /// Only this class carries data contract attributes; field names act as JSON keys.
    /// </summary>
    [DataContract]
    public class JsonPart
    {
        [DataMember]
        public string returnType;
        [DataMember]
        public string wartosc;
        [DataMember]
        public string ilosc;
        [DataMember]
        public string k;
        [DataMember]
        public string magazyn;
    }
}
