/*
 * Loads and saves the XML configuration in the application folder, and seeds that folder from an
 * install folder.
 */
using System.IO;
using System.Xml.Serialization;

namespace Easy_Connect_Designer
{
	public static class cServices
	{
		/// <summary>
		/// Ends with a backslash once InitAppFolder has run; the parameterless SaveConfig and
		/// LoadConfig need it set first.
		/// </summary>
		public static string AppFolder;
				
		public static void SaveConfig(){
			SaveConfig(AppFolder+"config.xml", Program.config);
		}
		
		public static void SaveConfig(string file, cConfig conf){
			XmlSerializer serializer = new XmlSerializer(typeof(cConfig));
		    using (StreamWriter writer = new StreamWriter(file))
		    {
		    	serializer.Serialize(writer, conf);
		    }
		}
		
		public static void LoadConfig(){
			Program.config=LoadConfig(AppFolder+"config.xml");
		}
		
		/// <summary>
		/// Throws if the file is missing or its XML does not match cConfig.
		/// </summary>
		public static cConfig LoadConfig(string file){
			XmlSerializer deserializer = new XmlSerializer(typeof(cConfig));
    		using (StreamReader reader = new StreamReader(file))
    		{
    			return (cConfig)deserializer.Deserialize(reader);
    		}
		}
		
		public static void InitAppFolder(string appfolder, string installfolder){
			AppFolder=appfolder+"\\";
			if (!Directory.Exists(appfolder))
			   {Directory.CreateDirectory(appfolder);}	
			// File.Copy is called without overwrite, so it throws IOException when articles.xml is
			// already in AppFolder.
			File.Copy(installfolder+"\\articles.xml",AppFolder+"articles.xml");
			CopyDirectory(installfolder+"\\components", AppFolder+"components");
			CopyDirectory(installfolder+"\\env",AppFolder+"env");
			CopyDirectory(installfolder+"\\images",AppFolder+"images");
			CopyDirectory(installfolder+"\\samples",AppFolder+"samples");
		}
		
		/// <summary>
		/// Copies only the top-level files of source, not its subfolders; a file already present in
		/// dest makes File.Copy throw.
		/// </summary>
		public static void CopyDirectory(string source, string dest)
		{
			 if (!Directory.Exists(dest))
			   {Directory.CreateDirectory(dest);}
		  	 foreach (string filepath in Directory.GetFiles(source))
		    {
		      FileInfo file = new FileInfo(filepath);
		      File.Copy(source+"\\"+file.Name, dest+"\\"+file.Name);
		    }

		}

	}
}
