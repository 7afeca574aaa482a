// Stand-in for the shop's stock service (GET /PowerFinder/pfdias.php?kod=…&k=…&t=…), which can't be
// had here. It listens on 127.0.0.1 at the port given on its command line and answers from
// stany.txt beside it. The program reaches it through http_proxy, so it also takes the proxy form
// of the request line (GET http://host/PowerFinder/pfdias.php?… HTTP/1.1). Query values are decoded
// as a PHP server decodes them, a plus sign standing for a space.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Shop
{
    public static class Sklep
    {
        // The key with which the program signs each part number.
        private const string Klucz = "HMAC_KEY_PLACEHOLDER";

        public static void Main(string[] args)
        {
            Dictionary<string, string[]> stany = new Dictionary<string, string[]>();
            foreach (string linia in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stany.txt")))
            {
                string[] pola = linia.Split(';');
                if (linia.Length > 0 && !linia.StartsWith("#"))
                    stany[pola[0]] = pola;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient klient = listener.AcceptTcpClient())
                {
                    NetworkStream strumien = klient.GetStream();
                    StreamReader reader = new StreamReader(strumien, Encoding.ASCII);
                    string zadanie = reader.ReadLine() ?? string.Empty;
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    byte[] tresc = Encoding.UTF8.GetBytes(Odpowiedz(zadanie, stany));
                    byte[] naglowek = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + tresc.Length + "\r\nConnection: close\r\n\r\n");
                    strumien.Write(naglowek, 0, naglowek.Length);
                    strumien.Write(tresc, 0, tresc.Length);
                }
            }
        }

        /// <summary>
        /// The reply body to a request line: empty unless t signs kod.
        /// </summary>
        private static string Odpowiedz(string zadanie, Dictionary<string, string[]> stany)
        {
            string[] czesci = zadanie.Split(' ');
            int pytajnik = czesci.Length > 1 ? czesci[1].IndexOf("/PowerFinder/pfdias.php?", StringComparison.Ordinal) : -1;
            if (czesci[0] != "GET" || pytajnik < 0)
                return string.Empty;
            Dictionary<string, string> parametry = new Dictionary<string, string>();
            foreach (string para in czesci[1].Substring(czesci[1].IndexOf('?') + 1).Split('&'))
            {
                int rowne = para.IndexOf('=');
                if (rowne > 0)
                    parametry[para.Substring(0, rowne)] = Uri.UnescapeDataString(para.Substring(rowne + 1).Replace('+', ' '));
            }
            string kod, k, t;
            if (!parametry.TryGetValue("kod", out kod) || !parametry.TryGetValue("k", out k) || !parametry.TryGetValue("t", out t))
                return string.Empty;
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(Klucz)))
            {
                if (t != Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(kod))))
                    return string.Empty;
            }
            string[] stan;
            if (stany.TryGetValue(kod, out stan) && int.Parse(stan[2]) > 0)
                return "{\"returnType\":\"Part\",\"wartosc\":\"" + stan[1] + "\",\"ilosc\":\"" + stan[2] + "\",\"k\":\"" + k + "\",\"magazyn\":\"" + stan[3] + "\"}";
            return "{\"returnType\":\"kolumna\",\"k\":\"" + k + "\"}";
        }
    }
}
