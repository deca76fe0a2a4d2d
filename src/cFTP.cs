using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Easy_Connect_Designer
{
    internal class cFTP
    {
        public string FTP_host;
        public string FTP_login;
        public string FTP_pass;

        public cFTP(string host, string login, string pass)
        {
            FTP_host = host;
            FTP_login = login;
            FTP_pass = pass;
        }

        public void UploadFile(string FTPfolderName, string fileName)
        {
            FtpWebRequest requestFTPUploader;
            string shortfilename;

            // Only the file name is kept; the local folder structure is not reproduced on the
            // server.
            shortfilename = System.IO.Path.GetFileName(fileName);

            // Create FTP Request.      
            requestFTPUploader = (FtpWebRequest)WebRequest.Create(new Uri(String.Format("ftp://{0}/{1}/{2}", FTP_host, FTPfolderName, shortfilename)));
            requestFTPUploader.Method = WebRequestMethods.Ftp.UploadFile;
            requestFTPUploader.UseBinary = true;  // Transfert en mode binaire
            requestFTPUploader.UsePassive = true;
            // Together with the shared ConnectionGroupName, KeepAlive lets successive uploads
            // reuse the control connection.
            requestFTPUploader.KeepAlive = true;

            // User authentication
            requestFTPUploader.Credentials = new NetworkCredential(FTP_login, FTP_pass);
            requestFTPUploader.ConnectionGroupName = "group";
            //upLoadFile is a local path to the file we're uploading to FTP
            using (FileStream fileStream = File.OpenRead(fileName))
            {
                // The request stream for sending the request body to the server.
                Stream requestStreamFTPUploader = requestFTPUploader.GetRequestStream();
                int length = 0;
                // Buffer for the uploaded data.
                byte[] buffer = new byte[1024];
                do
                {
                    // The final read returns 0, and writing 0 bytes is harmless before the loop
                    // ends.
                    length = fileStream.Read(buffer, 0, buffer.Length);
                    requestStreamFTPUploader.Write(buffer, 0, length);
                }
                while (length > 0);
                fileStream.Close();
                requestStreamFTPUploader.Flush();
                requestStreamFTPUploader.Close();
            }
        }

        private void UploadFileAsynchroneCall(object object_parameters)
        {
            object[] _p = (object[])object_parameters;
            string _FTPfolderName = (string)_p[0];
            string _fileName = (string)_p[1];
            try
            {
                UploadFile(_FTPfolderName, _fileName);
            }
            catch (Exception) { }
        }

        public void UploadFileAsynchrone(string FTPfolderName, string fileName)
        {
            // A foreground thread that reports nothing back; a failed upload ends that thread
            // quietly and leaves the program running.
            Thread t = new Thread(UploadFileAsynchroneCall);
            t.Start(new object[] { FTPfolderName, fileName });
        }
    }
}
