/*
 * Holds the program-wide static state for PowerFinder: folder paths, an OLE DB connection string
 * to a Jet database, the shared parts table with its BindingSource, and an in-memory basket. The
 * static constructor builds the basket DataSet and works out the folders and connection string
 * before any member is used. LoadPFData fills programGlobalTable through a wide join, and
 * OpiszKolumny must run afterwards because it looks up the columns that Fill creates. Views then
 * read the current row through turboBindingSource and PodajWartoscDlaPola, and DoKoszyka and
 * IleWKoszyku add to and count the basket table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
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
        /// Plain public fields carrying one part's identifiers, code, quantity and value as
        /// strings, with no conversion or checks.
        /// </summary>
        public string TurboPartsId;
        public string Twr_Kod;
        public string TwZ_Ilosc;
        public string TwC_Wartosc;
        public string kolumna;
    }

    /// <summary>
    /// Wraps a TurboPart result together with a return type string and a k value, all as public
    /// fields.
    /// </summary>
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
    /// DataContract marks the type for DataContractJsonSerializer, which reads and writes only the
    /// DataMember fields below, all as strings.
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

    public static class Helper
    {
        public static string wersjaBazy = string.Empty;
        public static string wersjaAktualizatora = string.Empty;
        public static string doKoszykaTekst = "Cena detaliczna netto: {0} zł.\nPrawy przycisk aby dodać do koszyka.";
        public static string brakNaStanieTekst = "Brak na stanie.";
        public static string AssemblyVersion
        {
            get
            {
                return String.Format("{0}.{1}.{2}",
                Assembly.GetExecutingAssembly().GetName().Version.Major,
                Assembly.GetExecutingAssembly().GetName().Version.Minor,
                Assembly.GetExecutingAssembly().GetName().Version.Revision);
            }
        }
        /// <summary>
        /// Runs once, before first use of any Helper member, and sets the basket, paths, connection
        /// string and shared table in that order.
        /// </summary>
        static Helper()
        {
            //definiowanie koszyka
            opisColumn = new DataColumn();
            opisColumn.ColumnName = "Twr_Opis";
            wartoscColumn = new DataColumn();
            wartoscColumn.ColumnName = "Twr_Wartosc";
            koszykTable = new DataTable();
            koszykTable.TableName = "Table1";
            // The basket table has just Twr_Opis and Twr_Wartosc, which are the two columns
            // DoKoszyka writes.
            koszykTable.Columns.AddRange(new DataColumn[] { opisColumn, wartoscColumn });

            ds = new DataSet();
            // The basket is the only table in ds, so IleWKoszyku's Tables[0] and DoKoszyka's
            // Tables["Table1"] refer to the same table.
            ds.Tables.AddRange(new DataTable[] { koszykTable });
            appSettings = new Properties.Settings();
            kontekst = "SAMPLE CO";
            // kontekst has to be assigned first because the update URL and both folder paths are
            // built from it.
            aktualizacjeUrl = @"http://updates.example/PowerFinder/Wersja2/" + kontekst + @"/Updates/";

            katalogLokalny = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            katalogUzytkownika = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            katalogUzytkownika += string.Format(@"\{0}\Power Finder", kontekst);
            katalogLokalny += string.Format(@"\{0}\Power Finder", kontekst);

            // The database file Turbo.mdb sits in the folder under Program Files, not in the
            // per-user folder.
            dbPath = string.Format(@"{0}\{1}", katalogLokalny, "Turbo.mdb");
            // Jet 4.0 OLE DB provider string that carries a database password and uses dbPath as
            // the data source.
            turboConn = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;" + ";Jet OLEDB:Database Password=" + "YOUR_DB_PASSWORD" + @";Data source={0}", dbPath);
            programGlobalTable = new DataTable("turboDataTable");
            turboBindingSource = new BindingSource();
        }
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// these string.Empty defaults are replaced by the constructor's values.
        /// </summary>
        public static string katalogLokalny = string.Empty;
        public static string katalogUzytkownika = string.Empty;
        public static string aktualizacjeUrl;
        private static string dbPath = string.Empty;
        public static string turboConn = string.Empty;
        private static string filterQuery = string.Empty;
        public static DataSet ds;
        private static DataTable koszykTable;
        private static DataColumn opisColumn;
        private static DataColumn wartoscColumn;
        private static string kontekst = string.Empty;
        private static string bazaSerwer = string.Empty;
        private static string bazaKlient = string.Empty;
        private static Properties.Settings appSettings;
        public static DataTable programGlobalTable;
        /// <summary>
        /// Returns the row count of TurboPartsIds, or 0 after showing the error if the connection
        /// cannot be opened.
        /// </summary>
        public static long LiczbaRekordow()
        {
            long liczbaRekordow = 0;
            OleDbConnection obcon = new OleDbConnection(Helper.turboConn);
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = new OleDbCommand("SELECT Count(*) from TurboPartsIds", obcon);
            try
            {
                obcon.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return liczbaRekordow;
            }
            // Jet returns COUNT as an Int32, which is unboxed as int and then widened to long.
            liczbaRekordow = (int)dataAdapter.SelectCommand.ExecuteScalar();

            obcon.Close();
            return liczbaRekordow;
        }

        /// <summary>
        /// Reads through the connection string passed in, not through the turboConn field, and adds
        /// the results to programGlobalTable.
        /// </summary>
        public static void LoadPFData(string turboConn)
        {
            // Twenty INNER JOINs resolve every ID column of TurboPartsIDs to its name, so a part
            // appears only if all twenty lookups match; turbono, zamiennik, zamiennik2 and oem are
            // selected twice, the second time with a B suffix.
            string SQL =
    "SELECT P.[PRODUCENT NAME] AS producentName,M.[MODEL NAME] AS modelName,V.[VEHICLE NAME] AS vehicleName,E.[ENGINE NAME] AS engineName,C.[CCM NAME] AS ccmName,F.[FUEL NAME] AS fuelName,PO.[POWER NAME] AS powerName,TT.[TURBOTYPE NAME] AS turboTypeName,TN.[TURBONO NAME] AS turbonoName,Z.[ZAMIENNIK NAME] AS zamiennikName,Z2.[ZAMIENNIK2 NAME] AS zamiennik2Name,O.[OEM NAME] AS oemName,TN.[TURBONO NAME] AS turbonoNameB,Z.[ZAMIENNIK NAME] AS zamiennikNameB,Z2.[ZAMIENNIK2 NAME] AS zamiennik2NameB,O.[OEM NAME] AS oemNameB,D.[DESC NAME] AS descName,T.[ROW ID] AS rowId,COMPRESSORWHEEL.[COMPRESSORWHEEL NAME] AS koloKompresjiName,SHAFTANDWHEEL.[SHAFTANDWHEEL NAME] AS wirnikName,COREASSEMBLY.[COREASSEMBLY NAME] AS rdzenName,ACTUATOR.[ACTUATOR NAME] AS zaworName,REPAIRKIT.[REPAIRKIT NAME] AS zestawName,Y.[YEAR NAME] AS yearName,KOLUMNAT.[KOLUMNAT NAME] AS kolumnatName FROM            ((((((((((((((((((((TurboPartsIDs T INNER JOIN Producent P ON T.[TPRODUCENT ID] = P.[PRODUCENT ID]) INNER JOIN Vehicle V ON T.[TVEHICLE ID] = V.[VEHICLE ID]) INNER JOIN Model M ON T.[TMODEL ID] = M.[MODEL ID]) INNER JOIN Engine E ON T.[TENGINE ID] = E.[ENGINE ID]) INNER JOIN Ccm C ON T.[TCCM ID] = C.[CCM ID]) INNER JOIN Fuel F ON T.[TFUEL ID] = F.[FUEL ID]) INNER JOIN Power PO ON T.[TPOWER ID] = PO.[POWER ID]) INNER JOIN TurboType TT ON T.[TTURBOTYPE ID] = TT.[TURBOTYPE ID]) INNER JOIN TurboNo TN ON T.[TTURBONO ID] = TN.[TURBONO ID]) INNER JOIN Zamiennik Z ON T.[TZAMIENNIK ID] = Z.[ZAMIENNIK ID]) INNER JOIN Zamiennik2 Z2 ON T.[TZAMIENNIK2 ID] = Z2.[ZAMIENNIK2 ID]) INNER JOIN Oem O ON T.[TOEM ID] = O.[OEM ID]) INNER JOIN Description D ON T.[TDESC ID] = D.[DESC ID]) INNER JOIN COMPRESSORWHEEL ON T.[TCOMPRESSORWHEEL ID] = COMPRESSORWHEEL.[COMPRESSORWHEEL ID]) INNER JOIN SHAFTANDWHEEL ON T.[TSHAFTANDWHEEL ID] = SHAFTANDWHEEL.[SHAFTANDWHEEL ID]) INNER JOIN COREASSEMBLY ON T.[TCOREASSEMBLY ID] = COREASSEMBLY.[COREASSEMBLY ID]) INNER JOIN ACTUATOR ON T.[TACTUATOR ID] = ACTUATOR.[ACTUATOR ID]) INNER JOIN REPAIRKIT ON T.[TREPAIRKIT ID] = REPAIRKIT.[REPAIRKIT ID]) INNER JOIN Yearz Y ON T.[TYEAR ID] = Y.[YEAR ID]) INNER JOIN KOLUMNAT ON T.[TKOLUMNAT ID] = KOLUMNAT.[KOLUMNAT ID])ORDER BY P.[PRODUCENT NAME]";

            OleDbConnection obcon = new OleDbConnection(turboConn);
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter();
            dataAdapter.SelectCommand = new OleDbCommand(SQL, obcon);
            try
            {
                obcon.Open();
                // Fill creates the aliased columns on first load, and OpiszKolumny depends on
                // them.
                dataAdapter.Fill(programGlobalTable);
                obcon.Close();
            }
            catch (Exception e)
            {
                // Errors are shown and swallowed, so the caller continues with whatever rows were
                // filled.
                MessageBox.Show(e.ToString());
            }
        }

        private static DataRowView dataRowView;
        public static BindingSource turboBindingSource;
        /// <summary>
        /// Reads one column of the row the shared BindingSource points at, as a string; a DBNull
        /// value comes back as an empty string.
        /// </summary>
        internal static string PodajWartoscDlaPola(string nazwaPola)
        {
            dataRowView = turboBindingSource.Current as DataRowView;
            return dataRowView.Row[nazwaPola].ToString();
        }

        /// <summary>
        /// Must run exactly once after LoadPFData: before Fill the column lookups return null, and
        /// a second call fails on AddRange with duplicate column names.
        /// </summary>
        public static void OpiszKolumny()
        {
            /// dodanie do datatable kolumny, w celu uzupelnienia
            programGlobalTable.Columns["producentName"].Caption = "Производитель";
            // The SchematWPFControl tooltip and basket text show these captions before each part's
            // value.
            programGlobalTable.Columns["modelName"].Caption = "Модель";
            programGlobalTable.Columns["vehicleName"].Caption = "Тип автомобиля";
            programGlobalTable.Columns["engineName"].Caption = "Модель двигателя";
            programGlobalTable.Columns["ccmName"].Caption = "L";
            programGlobalTable.Columns["fuelName"].Caption = "Топливо";
            programGlobalTable.Columns["powerName"].Caption = "Мощность";
            programGlobalTable.Columns["turboTypeName"].Caption = "Турбокомп.";
            programGlobalTable.Columns["turbonoName"].Caption = "№ Турбокомп";
            programGlobalTable.Columns["zamiennikName"].Caption = "Замена";
            programGlobalTable.Columns["zamiennik2Name"].Caption = "Замена";
            programGlobalTable.Columns["oemName"].Caption = "OEM P/N";
            programGlobalTable.Columns["descName"].Caption = "Комментарии";
            programGlobalTable.Columns["kolokompresjiName"].Caption = "Колесо компрессора";
            programGlobalTable.Columns["wirnikName"].Caption = "Ротор";
            programGlobalTable.Columns["rdzenName"].Caption = "Картридж";
            programGlobalTable.Columns["zaworName"].Caption = "Клапан(актуатор)";
            programGlobalTable.Columns["zestawName"].Caption = "Ремкомплект";
            programGlobalTable.Columns["yearName"].Caption = "Год";

            // The new price columns begin as DBNull in every row, and the control treats that as
            // no price.
            DataColumn colTURBONOCena = new DataColumn();
            colTURBONOCena.ColumnName = "colTURBONOCena";
            colTURBONOCena.DataType = System.Type.GetType("System.String");
            DataColumn colZAMIENNIKCena = new DataColumn();
            colZAMIENNIKCena.ColumnName = "colZAMIENNIKCena";
            colZAMIENNIKCena.DataType = System.Type.GetType("System.String");
            DataColumn colZAMIENNIK2Cena = new DataColumn();
            colZAMIENNIK2Cena.ColumnName = "colZAMIENNIK2Cena";
            colZAMIENNIK2Cena.DataType = System.Type.GetType("System.String");
            DataColumn colzestawCena = new DataColumn();
            // Most price columns are named <prefix>Cena to match a <prefix>Name column, so a part
            // prefix such as "zestaw" finds both zestawName and zestawCena.
            colzestawCena.ColumnName = "zestawCena";
            colzestawCena.DataType = System.Type.GetType("System.String");
            DataColumn colkoloKompresjiCena = new DataColumn();
            colkoloKompresjiCena.ColumnName = "koloKompresjiCena";
            colkoloKompresjiCena.DataType = System.Type.GetType("System.String");
            DataColumn colwirnikCena = new DataColumn();
            colwirnikCena.ColumnName = "wirnikCena";
            colwirnikCena.DataType = System.Type.GetType("System.String");
            DataColumn colrdzenCena = new DataColumn();
            colrdzenCena.ColumnName = "rdzenCena";
            colrdzenCena.DataType = System.Type.GetType("System.String");
            DataColumn colzaworCena = new DataColumn();
            colzaworCena.ColumnName = "zaworCena";
            colzaworCena.DataType = System.Type.GetType("System.String");

            programGlobalTable.Columns.AddRange(new DataColumn[] { colTURBONOCena, colZAMIENNIKCena, colZAMIENNIK2Cena, colzestawCena, colkoloKompresjiCena, colwirnikCena, colrdzenCena, colzaworCena });


        }

        /// <summary>
        /// Adds one row to the basket table and confirms it in a message box; Twr_Wartosc is stored
        /// as the text it was given.
        /// </summary>
        public static void DoKoszyka(string Twr_Opis, string Twr_Wartosc)
        {
            DataRow newRow = ds.Tables["Table1"].NewRow();
            newRow["Twr_Opis"] = Twr_Opis;
            newRow["Twr_Wartosc"] = Twr_Wartosc;
            ds.Tables["Table1"].Rows.Add(newRow);
            MessageBox.Show(string.Format("Товар ({0} - 1 ) добавленный в корзину.", Twr_Opis), "корзина", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// The item count is returned as a string, such as "3" for three basket rows.
        /// </summary>
        public static string IleWKoszyku()
        {
            return Helper.ds.Tables[0].Rows.Count.ToString();
        }
    }

    /// <summary>
    /// Values are numbered from 1, so Turbosprezarka is 1, Zamiennik 2, and so on to Zawor at 8.
    /// </summary>
    public enum NazwyKolumnCeny
    {
        Turbosprezarka = 1,
        Zamiennik, Zamiennik2, Zestaw,
        KoloKompresji, Wirnik, Rdzen, Zawor
    }
}
