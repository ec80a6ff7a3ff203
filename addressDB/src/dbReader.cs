/*
 * Keeps address entries as one flat list, loaded from and written back to a file with
 * BinaryFormatter. Tree queries match each entry's upid against a parent's id, and entries with
 * upid "0" form the top level. Loading accepts only ArrayList and AddressEntry types.
 */
using System;
using System.Collections;

namespace addressDB
{
	public class dbReader
	{
		
		

		public ArrayList all = new ArrayList();
		

		/// <summary>
		/// Any failure, such as a null upd, yields an empty list instead of an exception.
		/// </summary>
		public ArrayList getDats(AddressEntry upd){

			try {
				return getDatsById(upd.id);
			} catch {
				return new ArrayList();
			}
		}

		
		
		public ArrayList getFirstDats(){
			return getDatsById("0");
		}

		
		
		private ArrayList getDatsById(String id){
			ArrayList res = new ArrayList();
			foreach (AddressEntry d in all){
				// This is string equality, so an entry whose upid is null never matches.
				if (d.upid == id)
					res.Add(d);
			}
			return res;
		}
		
		public void loadDb(String path){
			try{
				using (System.IO.Stream stream = System.IO.File.Open(path,System.IO.FileMode.Open,System.IO.FileAccess.ReadWrite,System.IO.FileShare.ReadWrite)){
            		System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            		formatter.Binder = new AllowedTypesBinder();
            		// Non-ArrayList content sets all to null; a thrown error, including a rejected
            		// type, leaves all unchanged.
            		all = (formatter.Deserialize(stream) as ArrayList);
            		stream.Close();
          		stream.Dispose();
				}
			}catch{
				
			}
		}
		
		public void writeDb(String path){
			try{
				// FileMode.Create truncates an existing file before writing.
				using (System.IO.Stream stream = System.IO.File.Open(path,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite,System.IO.FileShare.ReadWrite)){
            		System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            		formatter.Serialize(stream,all);
            		stream.Close();
          		stream.Dispose();
				}
			}catch{
				// A file that could not be written is the caller's to know.
				throw;
			}
		}
		
		private sealed class AllowedTypesBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only typeName is compared; assemblyName is ignored.
				if (typeName == typeof(ArrayList).FullName)
					return typeof(ArrayList);
				if (typeName == typeof(AddressEntry).FullName)
					return typeof(AddressEntry);
				throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
			}
		}
		
	}
	
	[Serializable()]
	public class AddressEntry
	{
		public String id;
		public String name;
		public String level;
		public String upid;
		
		public override string ToString()
		{
			return name;
		}
		
	}
}
