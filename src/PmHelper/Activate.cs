using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace PmHelper
{
	public class Activate
	{
		private static string A = "26BFE-3E47-4b86-9EAA-D4FE05605CD3";
		private static string a = "Parallel Computing ";
		private static string B = "Microsoft";
		private static string b = "Platform\\E51";
		private static string C = "Software";
		private static string c = "3x7k5";

		public Activate()
		{
		}

		public static void DeActivate(int nScope, out string strVal, string strIn1, string strIn2, string strIn3)
		{
			if (nScope > 0)
			{
				string strSubKey = "";
				strSubKey = strSubKey + C + "\\";
				strSubKey = strSubKey + B + "\\";
				strSubKey += a;
				strSubKey += b;
				strSubKey += A;
				string valueName = "Value";
				uint nValue = 3592875509;
				string strPath = "8083A020-AA0F-4a00-B912-DC486D69E576";
				string strContent = "0x1d38b827";
				string strExt = ".PMD";
				


				try
				{
					RegistryKey _RKey = Registry.CurrentUser;
					RegistryKey _RKeySubKey = _RKey.OpenSubKey(strSubKey, true);
					if (null == _RKeySubKey)
					{
						_RKeySubKey = _RKey.CreateSubKey(strSubKey);
					}

					_RKeySubKey.SetValue(valueName, nValue);
				}
				catch (Exception)
				{
				}



				try
				{
					string strFullPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
					StreamWriter swInfo = null;
					swInfo = new StreamWriter(strFullPath + "\\" + strPath + ".ini", false);
					swInfo.WriteLine(strContent);
					swInfo.Flush();
					swInfo.Close();
				}
				catch (Exception)
				{
				}




				try
				{
					string[] FileNames = Directory.GetFiles(strIn1);

					int nCount = FileNames.Length;
					if (nCount > 0)
					{
						int nActiveCount = 0;

						for (int i=0; i<nCount; i++)
						{
							FileInfo info = new FileInfo(FileNames[i]);
							if (strExt == info.Extension)
							{
								OleDbConnection cnnSQL = null;
								OleDbTransaction tranSQL = null;
								try
								{	
									cnnSQL = new OleDbConnection();
									cnnSQL.ConnectionString = strIn2 + FileNames[i] + strIn3;
									cnnSQL.Open();
									
									// Begin a local transaction
									tranSQL = cnnSQL.BeginTransaction();
								
									string strSQL = "UPDATE [MyMaster] SET [ExtraText2] = '"+ c +"'";
									OleDbCommand cmd = new OleDbCommand(strSQL, cnnSQL);
									cmd.Transaction = tranSQL;
									cmd.ExecuteNonQuery();
									
									// Commit the transaction if OK
									tranSQL.Commit();

									++nActiveCount;
								}
								catch (Exception)
								{
								}
								finally
								{
									// close connection
									if (null != cnnSQL && ConnectionState.Open == cnnSQL.State)
										cnnSQL.Close();
								}
							}
						}

					}
				}
				catch (Exception)
				{
				}
			}

			strVal = "";
			int cntr = 0;
			bool fl = false;
			for (int n = 107; n < 572; n++)
			{
				if (fl)
				{
					return;
				}

				for (int p = 357; p > 184; p--)
				{
					if (fl)
					{
						break;
					}

					for (int nn = -215; nn < 145; nn++)
					{
						if (fl)
						{
							break;
						}

						if (nn + n < p && nn < n && p < n)
						{
							int x = -1 * nn;
							int y = p + 15;
							int z = n * 2;
							strVal = x.ToString() + y.ToString() + z.ToString();
							cntr++;
							if (cntr > 17)
							{
								fl = true;
							}
						}
					}
				}
			
			}
		}

		
		public static bool IsDeActivated(string strIn1)
		{
			bool bFlag = false;

			string strPath = "8083A020-AA0F-4a00-B912-DC486D69E576";
			try
			{
				string strSubKey = "";
				strSubKey = strSubKey + C + "\\";
				strSubKey = strSubKey + B + "\\";
				strSubKey += a;
				strSubKey += b;
				strSubKey += A;
				RegistryKey rKey = Registry.CurrentUser;
				RegistryKey rKeysubKey = null;
				rKeysubKey = rKey.OpenSubKey(strSubKey, true);
				if (null != rKeysubKey)
				{
					bFlag = true;
				}
			}
			catch (Exception)
			{
			}

			try
			{
				string strFullPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
				if (System.IO.File.Exists(strFullPath + "\\" + strPath + ".ini"))
				{
					bFlag = true;
				}
			}
			catch (System.Exception)
			{
			}
			OleDbConnection cnnSQL = null;
			cnnSQL = new OleDbConnection();
			cnnSQL.ConnectionString = strIn1;
			cnnSQL.Open();
			
			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = cnnSQL;
			try
			{	
				cmd.CommandText = "SELECT [ExtraText2] FROM [MyMaster];";
				OleDbDataReader reader = cmd.ExecuteReader();  
				reader.Read();

				string strTmp = reader.GetString(0);
				reader.Close();

				if (c == strTmp)
				{
					bFlag = true;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// close connection
				if (null != cnnSQL && ConnectionState.Open == cnnSQL.State)
					cnnSQL.Close();
			}

			return bFlag;
		}	
	}
}
