/*
 * Program-wide constants: a sale page, Payhip credentials and the software's displayed name.
 */
using System;

namespace MobilePhoneSpeaker
{
    static class Global
    {
        public const String saleUrl = "http://vendor.example/sale/torecorder.html";
        public const String payhipApiKey = "YOUR_PAYHIP_API_KEY";
        public const String payhipProductLink = "YOUR_PRODUCT_LINK";//key of this program
        /// <summary>
        /// Program.HandleRunningInstance passes this to FindWindow as an exact window title.
        /// </summary>
        public const String softwareName = "PC Voice Recorder";
    }
}
