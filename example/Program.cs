using System;
using System.Collections;
using System.IO;
using PmHelper;

namespace PmHelperExample
{
	/// <summary>
	/// Writes a direct-deposit (NACHA) file for two employees, with the company offset entry,
	/// to the file named by the one argument, then prints that file.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if (1 != args.Length)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- OUT.ach");
				return 1;
			}

			DirectDep.FileHeaderInputs fileHeader = new DirectDep.FileHeaderInputs();
			fileHeader.m_strImmediateDestination = "091000019";
			fileHeader.m_strImmediateOrigin = "1234567890";
			fileHeader.m_strFileCreationDate = DateTime.Now.ToString("yyMMdd");
			fileHeader.m_strFileCreationTime = DateTime.Now.ToString("HHmm");
			fileHeader.m_strFileIDModifier = "A";
			fileHeader.m_strImmediateDestinationName = "First Bank";
			fileHeader.m_strImmediateOriginName = "Acme Payroll";

			DirectDep.BatchHeaderInputs batchHeader = new DirectDep.BatchHeaderInputs();
			batchHeader.m_bIncludeCompanyInfo = true;
			batchHeader.m_strCompanyName = "Acme Payroll";
			batchHeader.m_strCompanyIdentification = "1234567890";
			batchHeader.m_strCompanyEntryDescription = "Payroll";
			batchHeader.m_strCompanyDescriptiveDate = DateTime.Now.ToString("MMM dd").ToUpper();
			batchHeader.m_strEffectiveEntryDate = DateTime.Now.AddDays(1).ToString("yyMMdd");
			batchHeader.m_strOriginatingFinancialInstitution = "091000019";
			batchHeader.m_strCompanyFederalIdAsInCompanySetup = "12-3456789";
			batchHeader.m_strCompanyBankAccountNumber = "987654321";
			batchHeader.m_strCompanyBankRoutingNumber = "091000019";

			ArrayList arrChecks = new ArrayList();
			arrChecks.Add(Check(false, "021000021", "111222333", 812.40, "E-001", "Jane Doe"));
			arrChecks.Add(Check(true, "011000015", "444555666", 655.10, "E-002", "John Roe"));

			DirectDep dd = new DirectDep(args[0], fileHeader);
			if (dd.m_arrErrors.Count > 0)
			{
				foreach (string strError in dd.m_arrErrors)
				{
					Console.Error.WriteLine(strError);
				}
				return 1;
			}
			dd.Initialize();
			dd.AddBatch(batchHeader, arrChecks);
			dd.Finalize();

			Console.Write(File.ReadAllText(args[0]));
			return 0;
		}

		static DirectDep.EntryDetailInputs Check(bool bIsSaving, string strRoutingNumber, string strAccountNumber, double dAmount, string strEmployeeId, string strEmployeeName)
		{
			DirectDep.EntryDetailInputs check = new DirectDep.EntryDetailInputs();
			check.m_bIsSaving = bIsSaving;
			check.m_bIsDebit = false;
			check.m_strRoutingNumber = strRoutingNumber;
			check.m_strAccountNumber = strAccountNumber;
			check.m_dAmount = dAmount;
			check.m_strEmployeeId = strEmployeeId;
			check.m_strEmployeeName = strEmployeeName;
			return check;
		}
	}
}
