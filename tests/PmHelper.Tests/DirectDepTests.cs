using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using PmHelper;
using Xunit;

namespace PmHelper.Tests
{
	public class DirectDepTests
	{
		private static DirectDep.FileHeaderInputs FileHeader()
		{
			DirectDep.FileHeaderInputs fileHeader = new DirectDep.FileHeaderInputs();
			fileHeader.m_strImmediateDestination = "091000019";
			fileHeader.m_strImmediateOrigin = "1234567890";
			fileHeader.m_strFileCreationDate = "261204";
			fileHeader.m_strFileCreationTime = "0930";
			fileHeader.m_strFileIDModifier = "A";
			fileHeader.m_strImmediateDestinationName = "First Bank";
			fileHeader.m_strImmediateOriginName = "Acme Payroll";
			return fileHeader;
		}

		private static DirectDep.BatchHeaderInputs BatchHeader(bool bIncludeCompanyInfo)
		{
			DirectDep.BatchHeaderInputs batchHeader = new DirectDep.BatchHeaderInputs();
			batchHeader.m_bIncludeCompanyInfo = bIncludeCompanyInfo;
			batchHeader.m_strCompanyName = "Acme Payroll";
			batchHeader.m_strCompanyIdentification = "1234567890";
			batchHeader.m_strCompanyEntryDescription = "Payroll";
			batchHeader.m_strCompanyDescriptiveDate = "DEC 04";
			batchHeader.m_strEffectiveEntryDate = "261205";
			batchHeader.m_strOriginatingFinancialInstitution = "091000019";
			batchHeader.m_strCompanyFederalIdAsInCompanySetup = "12-3456789";
			batchHeader.m_strCompanyBankAccountNumber = "987654321";
			batchHeader.m_strCompanyBankRoutingNumber = "091000019";
			return batchHeader;
		}

		private static DirectDep.EntryDetailInputs Check(bool bIsSaving, string strRoutingNumber, string strAccountNumber, double dAmount, string strEmployeeId, string strEmployeeName)
		{
			DirectDep.EntryDetailInputs check = new DirectDep.EntryDetailInputs();
			check.m_bIsSaving = bIsSaving;
			check.m_strRoutingNumber = strRoutingNumber;
			check.m_strAccountNumber = strAccountNumber;
			check.m_dAmount = dAmount;
			check.m_strEmployeeId = strEmployeeId;
			check.m_strEmployeeName = strEmployeeName;
			return check;
		}

		private static ArrayList TwoChecks()
		{
			ArrayList arrChecks = new ArrayList();
			arrChecks.Add(Check(false, "021000021", "111222333", 812.40, "E-001", "Jane Doe"));
			arrChecks.Add(Check(true, "011000015", "444555666", 655.10, "E-002", "John Roe"));
			return arrChecks;
		}

		private static string[] WriteFile(bool bIncludeCompanyInfo, ArrayList arrChecks)
		{
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ach");
			DirectDep dd = new DirectDep(strPath, FileHeader());
			dd.Initialize();
			dd.AddBatch(BatchHeader(bIncludeCompanyInfo), arrChecks);
			dd.Finalize();
			Assert.Empty(dd.m_arrErrors);
			string[] arrLines = File.ReadAllLines(strPath);
			File.Delete(strPath);
			return arrLines;
		}

		[Fact]
		public void BatchWithCompanyOffsetBalancesAndPadsToBlocksOfTen()
		{
			string[] arrLines = WriteFile(true, TwoChecks());

			Assert.All(arrLines, strLine => Assert.Equal(94, strLine.Length));
			Assert.Equal("1566689999", new string(arrLines.Select(strLine => strLine[0]).ToArray()));
			Assert.Equal("101 0910000191234567890" + "2612040930A094101" + "FIRST BANK".PadRight(23) + "ACME PAYROLL".PadRight(23) + new string(' ', 8), arrLines[0]);
			Assert.Equal("5200" + "ACME PAYROLL".PadRight(36) + "1234567890PPD" + "PAYROLL   DEC 04261205   1091000010000001", arrLines[1]);
			Assert.Equal("622021000021" + "111222333".PadRight(17) + "0000081240" + "E001".PadRight(15) + "JANE DOE".PadRight(22) + "  0091000010000001", arrLines[2]);
			Assert.Equal("632011000015" + "444555666".PadRight(17) + "0000065510", arrLines[3].Substring(0, 39));
			Assert.Equal("627091000019" + "987654321".PadRight(17) + "0000146750" + "123456789".PadRight(15) + "ACME PAYROLL".PadRight(22) + "  0091000010000003", arrLines[4]);
			Assert.Equal("8200000003" + "0012300004" + "000000146750000000146750" + "1234567890".PadRight(35) + "091000010000001", arrLines[5]);
			Assert.Equal("9000001000001" + "00000003" + "0012300004" + "000000146750000000146750" + new string(' ', 39), arrLines[6]);
			Assert.Equal(new string('9', 94), arrLines[9]);
		}

		[Fact]
		public void BatchWithoutCompanyOffsetIsCreditOnly()
		{
			string[] arrLines = WriteFile(false, TwoChecks());

			Assert.Equal("1566899999", new string(arrLines.Select(strLine => strLine[0]).ToArray()));
			Assert.Equal("220", arrLines[1].Substring(1, 3));
			Assert.Equal("8220000002" + "0003200003" + "000000000000000000146750", arrLines[4].Substring(0, 44));
			Assert.Equal("9000001000001" + "00000002" + "0003200003" + "000000000000000000146750", arrLines[5].Substring(0, 55));
		}

		[Fact]
		public void AmountsHaveNoSeparatorUnderACommaDecimalCulture()
		{
			CultureInfo culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			culture.NumberFormat.NumberDecimalSeparator = ",";
			culture.NumberFormat.NumberGroupSeparator = ".";
			CultureInfo cultureBefore = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = culture;
			string[] arrLines;
			try
			{
				arrLines = WriteFile(true, TwoChecks());
			}
			finally
			{
				CultureInfo.CurrentCulture = cultureBefore;
			}

			Assert.Equal("0000081240", arrLines[2].Substring(29, 10));
			Assert.Equal("000000146750000000146750", arrLines[5].Substring(20, 24));
		}

		[Fact]
		public void ShortRoutingNumberThrows()
		{
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ach");
			DirectDep dd = new DirectDep(strPath, FileHeader());
			dd.Initialize();
			ArrayList arrChecks = new ArrayList();
			arrChecks.Add(Check(false, "02100002", "111222333", 812.40, "E-001", "Jane Doe"));

			Exception e = Assert.Throws<Exception>(() => dd.AddBatch(BatchHeader(true), arrChecks));
			Assert.Equal("Direct Deposit Engine Error: Receiver routing number length error", e.Message);
			dd.Finalize();
			File.Delete(strPath);
		}

		[Fact]
		public void UnopenableOutputPathIsReportedInErrors()
		{
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "out.ach");
			DirectDep dd = new DirectDep(strPath, FileHeader());

			Assert.Single(dd.m_arrErrors);
			Assert.StartsWith("Direct Deposit Engine Failed in Step1\n", (string)dd.m_arrErrors[0]);
		}
	}
}
