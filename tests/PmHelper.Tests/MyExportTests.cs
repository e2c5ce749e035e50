using System;
using System.IO;
using PmHelper;
using Xunit;

namespace PmHelper.Tests
{
	public class MyExportTests
	{
		[Fact]
		public void IifExportWritesHeaderPaycheckAndGeneralJournal()
		{
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".iif");
			StreamWriter sw = new StreamWriter(strPath, false);
			MyExport.WriteIifHeader(sw);
			MyExport.WriteIifCheck(sw, "12/04/2026", "Checking", "Jane Doe", "-812.40", "1001");
			sw.WriteLine("\tY");
			MyExport.WriteIifGeneralJournal(sw, "12/04/2026", "Payroll Expenses", "1000.00", "Payroll Liabilities");
			sw.Close();

			string[] arrLines = File.ReadAllLines(strPath);
			File.Delete(strPath);
			Assert.Equal(new string[]
				{
					"!TRNS\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tTOPRINT\tADDR1\tADDR2\tADDR3",
					"!SPL\tTRNSTYPE\tDATE\tACCNT\tAMOUNT",
					"!ENDTRNS",
					"TRNS\tCHECK\t12/04/2026\tChecking\tJane Doe\t-812.40\t1001\tY",
					"TRNS\tGENERAL JOURNAL\t12/04/2026\tPayroll Expenses\t\t1000.00\t\t\t\t\t",
					"SPL\tGENERAL JOURNAL\t12/04/2026\tPayroll Liabilities\t-1000.00",
					"ENDTRNS"
				}, arrLines);
		}

		[Fact]
		public void QifExportWritesHeaderAndPaychecks()
		{
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".qif");
			StreamWriter sw = new StreamWriter(strPath, false);
			MyExport.WriteQifHeader(sw);
			MyExport.WriteQifCheck(sw, "12/04/2026", "812.40", "1001", "Jane Doe");
			MyExport.WriteQifCheck(sw, "12/04/2026", "655.10", "1002", "John Roe");
			sw.Close();

			string[] arrLines = File.ReadAllLines(strPath);
			File.Delete(strPath);
			Assert.Equal(new string[]
				{
					"!Type:Bank",
					"D12/04/2026", "T-812.40", "N1001", "PJane Doe",
					"D12/04/2026", "T-655.10", "N1002", "PJohn Roe"
				}, arrLines);
		}
	}
}
