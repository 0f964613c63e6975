/*
 * Keeps assemblies unpacked from embedded resources in a static map keyed by full name, for Get to
 * look up. Load first loads the resource bytes in memory; if that throws, it writes them to the
 * temp folder, skipping the write when an existing file has the same SHA1, and loads that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

public class EmbeddedAssembly
{
	static Dictionary<string, Assembly> dic = null;
	public static void Load(string embeddedResource, string fileName)
	{
		if (dic == null)
			dic = new Dictionary<string, Assembly>();

		byte[] ba = null;
		Assembly asm = null;
		Assembly curAsm = Assembly.GetExecutingAssembly();

		using (Stream stm = curAsm.GetManifestResourceStream(embeddedResource))
		{
			if (stm == null)
				throw new Exception(embeddedResource + " is not found in Embedded Resources.");

			ba = new byte[(int)stm.Length];
			stm.Read(ba, 0, (int)stm.Length);
			try
			{
				// Any failure here falls through to the temp-file path below.
				asm = Assembly.Load(ba);
				dic.Add(asm.FullName, asm);
				return;
			}
			catch
			{
			}
		}

		bool fileOk = false;
		string tempFile = "";

		using (System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider())
		{
			// Hex SHA1 without dashes; equal hashes mean the temp file already holds these bytes.
			string fileHash = BitConverter.ToString(sha1.ComputeHash(ba)).Replace("-", string.Empty);

			tempFile = Path.GetTempPath() + fileName;

			if (File.Exists(tempFile))
			{
				byte[] bb = File.ReadAllBytes(tempFile);
				string fileHash2 = BitConverter.ToString(sha1.ComputeHash(bb)).Replace("-", string.Empty);

				if (fileHash == fileHash2)
				{
					fileOk = true;
				}
				else
				{
					fileOk = false;
				}
			}
			else
			{
				fileOk = false;
			}
		}

		if (!fileOk)
		{
			File.WriteAllBytes(tempFile, ba);
		}

		asm = Assembly.LoadFile(tempFile);
		dic.Add(asm.FullName, asm);
	}

	public static Assembly Get(string assemblyFullName)
	{
		// Null until Load has run, or for an unknown name.
		if (dic == null || dic.Count == 0)
			return null;

		if (dic.ContainsKey(assemblyFullName))
			return dic[assemblyFullName];

		return null;
	}

}
