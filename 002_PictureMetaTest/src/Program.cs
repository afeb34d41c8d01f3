/*
 * Asks for an image path, loads it with GDI+ and prints each ASCII metadata property as text,
 * reporting other property types by id and type code.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace PictureMetaTest
{
    class Program
    {
       static void Main( string[] args )
        {
            string filestring;
            Console.Write( "Type path to a picture containing meta : " );
            filestring = Console.ReadLine( );
            Console.WriteLine( "Analyse de l'image..." );

            // A missing file or unsupported format throws here.
            Image aImage = Image.FromFile( filestring );

            if ( aImage.PropertyItems.Length > 0 )
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding( );

                foreach ( PropertyItem propertyItem in aImage.PropertyItems )
                {
                    // Type 2 is the ASCII type code for GDI+ property items, so only these are
                    // decoded as text.
                    if ( propertyItem.Type != 2 )
                    {
                        Console.WriteLine( "Meta {0} : Type {1} non supporté.", propertyItem.Id, propertyItem.Type );
                        continue;
                    }

                    // ASCII strings carry a trailing null byte, which is dropped before printing.
                    Console.WriteLine( asciiEncoding.GetString( propertyItem.Value ).TrimEnd( '\0' ) );
                }
            }
            else
            {
                Console.WriteLine( "Cette image n'a pas de méta..." );
            }
           
            Console.WriteLine( "Fin" );
            // Waits for a keypress without echoing it, keeping the console open.
            Console.ReadKey( true );
        }
    }
}
