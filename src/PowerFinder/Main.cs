/*
 * Fetches stock data for one part code per instance from an HTTP endpoint, signing each request
 * with an HMAC-SHA1 of the code. SprawdzStan and SprawdzanieStanow follow the same path: the
 * constructor keeps a ManualResetEvent and sets up a WebClient, ThreadPoolCallback starts an
 * asynchronous download, and the completion handler parses the JSON body into JsonPart, copies the
 * outcome into the instance's properties and sets the event. OpisCzesci then copies those
 * properties into the plain OpisCzesci2 or OpisCzesci result objects, so it should be read after
 * the event is set. SprawdzStan takes its URL pieces from properties, while SprawdzanieStanow has
 * them built in and also picks a display colour and a grid column name.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PowerFinder
{
    /// <summary>
    /// Result record returned by SprawdzanieStanow.OpisCzesci: display colour, value, tooltip text,
    /// grid column name and the Magazyn value.
    /// </summary>
    public class OpisCzesci
    {
        public System.Drawing.Color Kolor { get; set; }
        public string Wartosc { get; set; }
        public string ToolTipText { get; set; }
        public string NazwaKolumny { get; set; }
        public string Magazyn { get; set; }
    }

    /// <summary>
    /// Result record returned by SprawdzStan.OpisCzesci, where the column is the numeric k code
    /// from the response.
    /// </summary>
    public class OpisCzesci2
    {
        public string Wartosc { get; set; }
        public int Kolumna { get; set; }
        public string Ilosc { get; set; }
        public string Nazwa { get; set; }
        public string Magazyn { get; set; }
    }
    /// <summary>
    /// Checks one part through a URL built from BaseURI and ApiURI; set BaseURI, ApiURI, PartNo and
    /// Kolumna before queuing ThreadPoolCallback.
    /// </summary>
    public class SprawdzStan
    {
        /// <summary>
        /// Set once per completed download, on every path through the completion handler, so a
        /// waiter is released even when the request fails.
        /// </summary>
        private System.Threading.ManualResetEvent _doneEvent;
        /// <summary>
        /// Each instance has its own client, and a WebClient runs one operation at a time, so
        /// calling ThreadPoolCallback again before the first download completes throws
        /// NotSupportedException.
        /// </summary>
        private System.Net.WebClient _webClient;
        public string BaseURI
        {
            get;
            set;
        }
        public string ApiURI
        {
            get;
            set;
        }
        public string PartNo
        {
            get;
            set;
        }
        public string Ilosc
        {
            get;
            set;
        }
        public string Wartosc
        {
            get;
            set;
        }
        public int Kolumna
        {
            get;
            set;
        }
        public string Nazwa
        {
            get;
            set;
        }
        public string Magazyn
        {
            get;
            set;
        }
        /// <summary>
        /// Copies the current property values; until the event is set, they are whatever was
        /// assigned beforehand.
        /// </summary>
        public OpisCzesci2 OpisCzesci()
        {
            return new OpisCzesci2 { Wartosc = Wartosc, Ilosc = Ilosc, Kolumna = Kolumna, Nazwa = Nazwa, Magazyn = Magazyn };
        }

        /// <summary>
        /// Signs the message with HMAC-SHA1 under a fixed UTF-8 key and returns the 20-byte digest
        /// as 28 Base64 characters, which the URL carries as its signature.
        /// </summary>
        private string EncodeText(string message)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            string key = "HMAC_KEY_PLACEHOLDER";
            byte[] keyByte = encoding.GetBytes(key);

            byte[] messageBytes = encoding.GetBytes(message);

            HMACSHA1 hmacsha1 = new HMACSHA1(keyByte);
            byte[] hashmessage = hmacsha1.ComputeHash(messageBytes);
            return Convert.ToBase64String(hashmessage);
        }

        /// <summary>
        /// Adds a Referer header built from three Helper values and subscribes the completion
        /// handler once, so the same client and handler serve every request of this instance.
        /// </summary>
        public SprawdzStan(System.Threading.ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
            _webClient = new System.Net.WebClient();
            _webClient.Headers.Add("Referer", "http://pf/dias/desktop/" + Helper.AssemblyVersion + "/" + Helper.wersjaBazy + "/" + Helper.wersjaAktualizatora);
            _webClient.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(_webClient_DownloadStringCompleted);
        }
        /// <summary>
        /// Matches the WaitCallback signature so it can be queued on the thread pool; threadContext
        /// is unused, and the call returns at once while the result arrives in the completion
        /// handler.
        /// </summary>
        public void ThreadPoolCallback(Object threadContext)
        {
            // ApiURI placeholders: {0} is the part number, {1} the column, {2} the signature. The
            // signature covers the part number only. Both are escaped, as Base64 holds '+' and '/'.
            _webClient.DownloadStringAsync(new Uri(BaseURI + string.Format(ApiURI, Uri.EscapeDataString(PartNo), Kolumna, Uri.EscapeDataString(EncodeText(PartNo)) )));
        }
        void _webClient_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // After an error, an empty body or one that is not the expected JSON, every field
            // keeps its previous value and only the event is set.
            if (e.Error == null && e.Result != "")
            {
                JsonPart parSprawdz = new JsonPart();
                try
                {
                    // DataContractJsonSerializer accepts UTF-16 input, so the string is encoded as
                    // UTF-16 bytes for the reader.
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(e.Result));
                    System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(JsonPart));
                    parSprawdz = (JsonPart)ser.ReadObject(memoryStream);
                    memoryStream.Close();
                }
                catch (Exception)
                {
                    _doneEvent.Set();
                    return;
                }
                // A returnType of "Part" copies the stock data; any other value, null included,
                // sets Wartosc to "brak" and clears Ilosc and Magazyn, while Kolumna is still
                // taken from k (a null k gives 0).
                if (parSprawdz.returnType == "Part")
                {
                    Wartosc = parSprawdz.wartosc;
                    Ilosc = parSprawdz.ilosc;
                    Kolumna = Convert.ToInt16(parSprawdz.k);
                    Magazyn = parSprawdz.magazyn;
                }
                else //brak
                {
                    Wartosc = "brak";
                    Ilosc = string.Empty;
                    Kolumna = Convert.ToInt16(parSprawdz.k);
                    Magazyn = string.Empty;
                }
            }
            _doneEvent.Set();
        }
    }
    /// <summary>
    /// Checks one key against a built-in address and turns the answer into display data for a grid
    /// cell; set Klucz and Kolumna before queuing ThreadPoolCallback.
    /// </summary>
    public class SprawdzanieStanow
    {
        private System.Threading.ManualResetEvent _doneEvent;
        private System.Net.WebClient _webClient;
        public int Kolumna
        {
            get;
            set;
        }
        public string Klucz
        {
            get;
            set;
        }

        /// <summary>
        /// Same signature computation as SprawdzStan.EncodeText.
        /// </summary>
        private string EncodeText(string message)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            string key = "HMAC_KEY_PLACEHOLDER";
            byte[] keyByte = encoding.GetBytes(key);

            byte[] messageBytes = encoding.GetBytes(message);

            HMACSHA1 hmacsha1 = new HMACSHA1(keyByte);
            byte[] hashmessage = hmacsha1.ComputeHash(messageBytes);
            return Convert.ToBase64String(hashmessage);
        }

        public OpisCzesci OpisCzesci()
        {
            return new OpisCzesci { Kolor = Kolor, Wartosc = Wartosc, ToolTipText = ToolTipText, NazwaKolumny = NazwaKolumny, Magazyn = Magazyn };
        }

        public System.Drawing.Color Kolor { get; set; }
        public string Wartosc { get; set; }
        public string ToolTipText { get; set; }
        public string NazwaKolumny { get; set; }
        public string Magazyn { get; set; }


        /// <summary>
        /// Host and query template: kod carries the escaped Klucz, k the column number and t the
        /// escaped signature. For example, Klucz "AB 1" with Kolumna 2 gives a query that starts
        /// kod=AB%201&amp;k=2.
        /// </summary>
        string baseURI = "http://shop.example";
        string adresSkryptuPHP = "/PowerFinder/pfdias.php?kod={0}&k={1}&t={2}";
        string doKoszykaTekst = "Розничная цена без ндс: {0}\nПравая клавиша или добавить в козину";
        string brakNaStanieTekst = "Нет в наличии.";

        public SprawdzanieStanow(System.Threading.ManualResetEvent doneEvent)
        {
            _doneEvent = doneEvent;
            _webClient = new System.Net.WebClient();
            _webClient.Headers.Add("Referer", "http://pf/dias/desktop/" + Helper.AssemblyVersion + "/" + Helper.wersjaBazy +"/"+Helper.wersjaAktualizatora);
            _webClient.DownloadStringCompleted += new System.Net.DownloadStringCompletedEventHandler(_webClient_DownloadStringCompleted);
        }
        public void ThreadPoolCallback(Object threadContext)
        {
            // Same signature scheme and escaping as SprawdzStan. Here Klucz is signed and Kolumna
            // is sent as text.
            _webClient.DownloadStringAsync(new Uri(baseURI + string.Format(adresSkryptuPHP, Uri.EscapeDataString(Klucz), Kolumna.ToString(), Uri.EscapeDataString(EncodeText(Klucz)))));
        }
        void _webClient_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // An error or an empty body leaves every property as it was and only sets the event.
            if (e.Error == null && e.Result != "")
            {
                JsonPart parSprawdz = new JsonPart();
                try
                {
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(e.Result));
                    System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(JsonPart));
                    parSprawdz = (JsonPart)ser.ReadObject(memoryStream);
                    memoryStream.Close();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                // Stays empty when k matches no case below, and NazwaKolumny is then empty.
                string nazwaKolumny = string.Empty;
                // For "Part", k values 1 to 3 name the column, for example "2" gives colZAMIENNIK;
                // the cell turns light green and takes wartosc and magazyn from the response.
                if (parSprawdz.returnType == "Part")
                {
                    switch (parSprawdz.k)
                    {
                        case "1":
                            nazwaKolumny = "colTURBONO";
                            break;
                        case "2":
                            nazwaKolumny = "colZAMIENNIK";
                            break;
                        case "3":
                            nazwaKolumny = "colZAMIENNIK2";
                            break;
                        default:
                            break;
                    }

                    Kolor = System.Drawing.Color.LightGreen;
                    Wartosc = parSprawdz.wartosc;
                    ToolTipText = doKoszykaTekst;
                    NazwaKolumny = nazwaKolumny;
                    Magazyn = parSprawdz.magazyn;
                }
                // For "kolumna", k values 1 to 8 name the column; the cell turns red, shows "brak"
                // and clears Magazyn. Any other returnType changes no property.
                if (parSprawdz.returnType == "kolumna")
                {
                    switch (parSprawdz.k)
                    {
                        case "1":
                            nazwaKolumny = "colTURBONO";
                            break;
                        case "2":
                            nazwaKolumny = "colZAMIENNIK";
                            break;
                        case "3":
                            nazwaKolumny = "colZAMIENNIK2";
                            break;
                        case "4":
                            nazwaKolumny = "zestawCena";
                            break;
                        case "5":
                            nazwaKolumny = "koloKompresjiCena";
                            break;
                        case "6":
                            nazwaKolumny = "wirnikCena";
                            break;
                        case "7":
                            nazwaKolumny = "rdzenCena";
                            break;
                        case "8":
                            nazwaKolumny = "zaworCena";
                            break;
                    }
                    Kolor = System.Drawing.Color.Red;
                    Wartosc = "brak";
                    ToolTipText = brakNaStanieTekst;
                    NazwaKolumny = nazwaKolumny;
                    Magazyn = string.Empty;
                }
            }
            // Reached on every path, so the waiter is released even when no property was updated.
            _doneEvent.Set();
        }
    }
}
