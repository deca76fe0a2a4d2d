/*
 * Holds program settings: a default cDevise currency format, plus help document and video
 * locations read from the appSettings keys "urlpdf" and "urlhelp".
 */
namespace Easy_Connect_Designer
{
    public class cConfig
    {
        public cDevise Devise;
        public string urlTuto;
        public string urlVideo1;
        public string urlVideo2;

        public cConfig()
        {
            Devise = new cDevise();
            urlTuto = System.Configuration.ConfigurationManager.AppSettings["urlpdf"];
            urlVideo1 = System.Configuration.ConfigurationManager.AppSettings["urlhelp"];
            urlVideo2 = "";
        }
    }
}
