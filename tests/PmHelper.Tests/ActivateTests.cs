using System;
using System.IO;
using Microsoft.Data.Sqlite;
using PmHelper;
using Xunit;

namespace PmHelper.Tests
{
	// DeActivate writes its marker into the current folder here (the System folder is empty
	// on Linux), so each test runs in a folder of its own and removes it afterwards.
	public class ActivateTests : IDisposable
	{
		private const string strProvider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
		private const string strMarker = "\\8083A020-AA0F-4a00-B912-DC486D69E576.ini";
		private string m_strOldFolder;
		private string m_strFolder;

		public ActivateTests()
		{
			m_strOldFolder = Directory.GetCurrentDirectory();
			m_strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_strFolder);
			Directory.SetCurrentDirectory(m_strFolder);
			CreateCompanyFile("Co1.PMD");
			CreateCompanyFile("Co2.PMD");
			File.WriteAllText(Path.Combine(m_strFolder, "notes.txt"), "keep");
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(m_strOldFolder);
			Directory.Delete(m_strFolder, true);
		}

		private void CreateCompanyFile(string strName)
		{
			string strPath = Path.Combine(m_strFolder, strName);
			SqliteConnection cnn = new SqliteConnection("Data Source=" + strPath + ";Pooling=False");
			cnn.Open();
			SqliteCommand cmd = cnn.CreateCommand();
			cmd.CommandText = "CREATE TABLE MyMaster (CompanyName TEXT, ExtraText2 TEXT); INSERT INTO MyMaster VALUES ('Acme', '');";
			cmd.ExecuteNonQuery();
			cnn.Close();
		}

		private string ExtraText2(string strName)
		{
			SqliteConnection cnn = new SqliteConnection("Data Source=" + Path.Combine(m_strFolder, strName) + ";Pooling=False");
			cnn.Open();
			SqliteCommand cmd = cnn.CreateCommand();
			cmd.CommandText = "SELECT ExtraText2 FROM MyMaster";
			string strValue = (string)cmd.ExecuteScalar();
			cnn.Close();
			return strValue;
		}

		private bool IsDeActivated(string strName)
		{
			return Activate.IsDeActivated(strProvider + Path.Combine(m_strFolder, strName) + ";");
		}

		[Fact]
		public void DeActivateMarksEveryCompanyFileAndIsDeActivatedSeesIt()
		{
			Assert.False(IsDeActivated("Co1.PMD"));

			string strValNone;
			Activate.DeActivate(0, out strValNone, m_strFolder, strProvider, ";");
			Assert.Equal("", ExtraText2("Co1.PMD"));
			Assert.False(File.Exists(strMarker));
			Assert.False(IsDeActivated("Co1.PMD"));

			string strVal;
			Activate.DeActivate(1, out strVal, m_strFolder, strProvider, ";");
			Assert.Equal("3x7k5", ExtraText2("Co1.PMD"));
			Assert.Equal("3x7k5", ExtraText2("Co2.PMD"));
			Assert.Equal("keep", File.ReadAllText(Path.Combine(m_strFolder, "notes.txt")));
			Assert.True(IsDeActivated("Co1.PMD"));

			Assert.NotEqual("", strVal);
			Assert.Equal(strValNone, strVal);
		}

		[Fact]
		public void IsDeActivatedHonoursEitherTheMarkerOrTheCompanyFile()
		{
			string strVal;
			Activate.DeActivate(1, out strVal, m_strFolder, strProvider, ";");
			CreateCompanyFile("Co3.PMD");
			Assert.True(IsDeActivated("Co3.PMD"));

			File.Delete(strMarker);
			Assert.False(IsDeActivated("Co3.PMD"));
			Assert.True(IsDeActivated("Co1.PMD"));
		}
	}
}
