/*
 * Asks for an image path, sets up a Tesseract processor with French language data, then prints the
 * recognized text or an initialization error message.
 */
using System;
using OCR.TesseractWrapper;
using System.IO;
using System.Reflection;

namespace TesseractTest
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Type path to a picture containing text : ");
            string _sPathToImage = Console.ReadLine();

            Console.WriteLine("Analyse de l'image...");
            TesseractProcessor _oTesseractProcessor = new TesseractProcessor();
            // The language data folder is the directory containing this program's assembly, so the
            // language files must sit beside the executable.
            string _sTessDataPath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location);

            // Recognition runs only when Init returns true.
            if (_oTesseractProcessor.Init(_sTessDataPath, "fra", 3))
            {
                string _sResult = _oTesseractProcessor.Recognize(_sPathToImage);
                Console.WriteLine("Texte analysé :");
                Console.WriteLine(_sResult);
            }
            else
            {
                Console.WriteLine("Erreur d'initialisation...");
            }            

            Console.WriteLine("Fin");

            // Waits for a key without echoing it, so the console stays open.
            Console.ReadKey(true);
        }
    }
}
