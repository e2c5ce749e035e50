using System;
using System.IO;
using System.Reflection;
using PmHelper;
using Xunit;

namespace PmHelper.Tests
{
	public class IcesaEFileTests
	{
		private static T Record<T>() where T : new()
		{
			T record = new T();
			foreach (FieldInfo field in typeof(T).GetFields())
			{
				field.SetValue(record, "");
			}
			return record;
		}

		private static ICESA_EFile.EmployeeRecord Employee(string strSocialSecurityNumber, string strLastName, string strTotalWages, string strTaxableWages)
		{
			ICESA_EFile.EmployeeRecord employee = Record<ICESA_EFile.EmployeeRecord>();
			employee.strSocialSecurityNumber = strSocialSecurityNumber;
			employee.strEmployeeLastName = strLastName;
			employee.strStateQuarterlyUnemploymentInsuranceTotalWages = strTotalWages;
			employee.strStateQuarterlyUnemploymentInsuranceTaxableWages = strTaxableWages;
			employee.strReportingQuarterAndYear = "042026";
			return employee;
		}

		private static ICESA_EFile.EmployeeRecord[] TwoEmployees()
		{
			return new ICESA_EFile.EmployeeRecord[]
				{
					Employee("123456789", "Doe", "1000.006", "7000.004"),
					Employee("987654321", "Roe", "2500.5", "2500.5")
				};
		}

		private static bool RunReport(bool bTexas, ICESA_EFile.EmployeeRecord[] arrEmployees, out string strFile, out string strErrorMessage, string strTotalNumberOfEmployees = null)
		{
			ICESA_EFile.TransmitterRecord transmitter = Record<ICESA_EFile.TransmitterRecord>();
			transmitter.strYear = "2026";
			transmitter.strTransmitterName = "Acme Payroll";
			ICESA_EFile.TotalRecord total = Record<ICESA_EFile.TotalRecord>();
			total.strTotalNumberOfEmployees = strTotalNumberOfEmployees ?? arrEmployees.Length.ToString();
			total.strStateQuarterlyUnemploymentInsuranceTotalWagesForEmployer = "25000000.01";

			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			StreamWriter sw = new StreamWriter(strPath, false);
			bool bOk;
			if (bTexas)
			{
				bOk = new ICESA_EFile.ICESA_Texas(sw, transmitter, Record<ICESA_EFile.AuthorizationRecord>(), Record<ICESA_EFile.EmployerRecord>(), arrEmployees, total, Record<ICESA_EFile.FinalRecord>()).Run(out strErrorMessage);
			}
			else
			{
				bOk = new ICESA_EFile.ICESA_Illinois(sw, transmitter, Record<ICESA_EFile.AuthorizationRecord>(), Record<ICESA_EFile.EmployerRecord>(), arrEmployees, total, Record<ICESA_EFile.FinalRecord>()).Run(out strErrorMessage);
			}
			sw.Close();
			strFile = File.ReadAllText(strPath);
			File.Delete(strPath);
			return bOk;
		}

		[Fact]
		public void IllinoisReportWritesRecordsBackToBackWithAmountsInCents()
		{
			string strFile, strErrorMessage;
			Assert.True(RunReport(false, TwoEmployees(), out strFile, out strErrorMessage));
			Assert.Equal("", strErrorMessage);

			Assert.Equal(7 * 276, strFile.Length);
			string[] arrRecords = new string[7];
			for (int i = 0; i < 7; i++)
			{
				arrRecords[i] = strFile.Substring(i * 276, 276);
			}
			Assert.Equal("ABESSTF", string.Concat(Array.ConvertAll(arrRecords, strRecord => strRecord.Substring(0, 1))));
			Assert.StartsWith("A2026", arrRecords[0]);
			Assert.StartsWith("S123456789Doe ", arrRecords[3]);
			Assert.Equal("00000000100001", arrRecords[3].Substring(63, 14));
			Assert.Equal("00000000250050", arrRecords[4].Substring(63, 14));
			Assert.Equal("T0000002UTAX", arrRecords[5].Substring(0, 12));
			Assert.Equal("00002500000001", arrRecords[5].Substring(26, 14));
		}

		[Fact]
		public void TexasReportEndsEachRecordWithCrLfAndAmountsInCents()
		{
			string strFile, strErrorMessage;
			Assert.True(RunReport(true, TwoEmployees(), out strFile, out strErrorMessage));
			Assert.Equal("", strErrorMessage);

			Assert.EndsWith("\r\n", strFile);
			string[] arrRecords = strFile.Substring(0, strFile.Length - 2).Split("\r\n");
			Assert.Equal(7, arrRecords.Length);
			Assert.All(arrRecords, strRecord => Assert.Equal(275, strRecord.Length));
			Assert.Equal("ABESSTF", string.Concat(Array.ConvertAll(arrRecords, strRecord => strRecord.Substring(0, 1))));
			Assert.Equal("00000000100001", arrRecords[3].Substring(63, 14));
			Assert.Equal("00000000700000", arrRecords[3].Substring(91, 14));
			Assert.Equal("00000000250050", arrRecords[4].Substring(63, 14));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void EmployeeWithMissingValueFailsTheRun(bool bTexas)
		{
			ICESA_EFile.EmployeeRecord[] arrEmployees = TwoEmployees();
			arrEmployees[1].strSocialSecurityNumber = null;

			string strFile, strErrorMessage;
			Assert.False(RunReport(bTexas, arrEmployees, out strFile, out strErrorMessage));
			Assert.StartsWith("Error executing operation 4", strErrorMessage);
			Assert.DoesNotContain("T0000002UTAX", strFile);
		}

		[Theory]
		[InlineData(false, "$2,500.50", "2", "Error executing operation 4")]
		[InlineData(true, "2500.50", "2.5", "Error executing operation 5")]
		public void UnreadableAmountOrCountFailsTheRun(bool bTexas, string strTotalWages, string strTotalNumberOfEmployees, string strExpectedError)
		{
			ICESA_EFile.EmployeeRecord[] arrEmployees = TwoEmployees();
			arrEmployees[1].strStateQuarterlyUnemploymentInsuranceTotalWages = strTotalWages;

			string strFile, strErrorMessage;
			Assert.False(RunReport(bTexas, arrEmployees, out strFile, out strErrorMessage, strTotalNumberOfEmployees));
			Assert.StartsWith(strExpectedError, strErrorMessage);
		}
	}
}
