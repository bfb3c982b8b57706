 namespace services 
 { 
	 public static class ServiceInfo 
	 { 
		 /// <summary>
		 /// Both values are decoded once, when the class is first used.
		 /// </summary>
		 public static string services_count = StringDecoder.DecodeString(626472456);
         public static string services_list = StringDecoder.DecodeString(626472465);
         /// <summary>
         /// The access word that the program hands to Link, as the main window does. It is no key:
         /// Link stays locked with it.
         /// </summary>
         public static string api = "not";
	 } 
 } 
