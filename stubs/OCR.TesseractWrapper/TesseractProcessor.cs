// Stand-in for the OCR.TesseractWrapper library, which no package registry serves: it hands the
// work on to Debian's libtesseract5 through its C API, and reads pictures with leptonica.
using System;
using System.Runtime.InteropServices;

namespace OCR.TesseractWrapper
{
    public class TesseractProcessor
    {
        [DllImport("libtesseract.so.5")] static extern IntPtr TessBaseAPICreate();
        [DllImport("libtesseract.so.5")] static extern int TessBaseAPIInit2(IntPtr handle, string dataPath, string lang, int mode);
        [DllImport("libtesseract.so.5")] static extern void TessBaseAPISetImage2(IntPtr handle, IntPtr pix);
        [DllImport("libtesseract.so.5")] static extern IntPtr TessBaseAPIGetUTF8Text(IntPtr handle);
        [DllImport("libtesseract.so.5")] static extern void TessDeleteText(IntPtr text);
        [DllImport("libtesseract.so.5")] static extern void TessBaseAPIDelete(IntPtr handle);
        [DllImport("liblept.so.5")] static extern IntPtr pixRead(string fileName);
        [DllImport("liblept.so.5")] static extern void pixDestroy(ref IntPtr pix);

        IntPtr _pHandle = TessBaseAPICreate();

        ~TesseractProcessor()
        {
            TessBaseAPIDelete(_pHandle);
        }

        // dataPath is the folder that holds the language data file.
        public bool Init(string dataPath, string lang, int mode)
        {
            return TessBaseAPIInit2(_pHandle, dataPath, lang, mode) == 0;
        }

        public string Recognize(string imagePath)
        {
            IntPtr _pPix = pixRead(imagePath);
            TessBaseAPISetImage2(_pHandle, _pPix);
            IntPtr _pText = TessBaseAPIGetUTF8Text(_pHandle);
            string _sText = Marshal.PtrToStringAnsi(_pText);
            TessDeleteText(_pText);
            pixDestroy(ref _pPix);
            return _sText;
        }
    }
}
