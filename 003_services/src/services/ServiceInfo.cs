 namespace services 
 { 
	 public static class info 
	 { 
		 /// <summary>
		 /// Both values are decoded once, when the class is first used.
		 /// </summary>
		 public static string services_count = StringDecoder.DecodeString(626472456);
         public static string services_list = StringDecoder.DecodeString(626472465);
	 } 
 } 
