using System;
using System.Collections;
using System.IO;

namespace PmHelper
{
	public class DirectDep
	{
		#region Public interface

		public struct FileHeaderInputs
		{
			public string m_strImmediateDestination;
			public string m_strImmediateOrigin;
			public string m_strFileCreationDate;
			public string m_strFileCreationTime;
			public string m_strFileIDModifier;
			public string m_strImmediateDestinationName;
			public string m_strImmediateOriginName;
		}
		public struct BatchHeaderInputs
		{
			public bool   m_bIncludeCompanyInfo;
			public string m_strCompanyName;
			public string m_strCompanyIdentification;
			public string m_strCompanyEntryDescription;
			public string m_strCompanyDescriptiveDate;
			public string m_strEffectiveEntryDate;
			public string m_strOriginatingFinancialInstitution;
			public string m_strCompanyFederalIdAsInCompanySetup;
			public bool   m_bIsCompanyBankAccountTypeSaving;
			public string m_strCompanyBankAccountNumber;
			public string m_strCompanyBankRoutingNumber;
		}
		public struct EntryDetailInputs
		{
			public bool   m_bIsSaving;
			public bool   m_bIsDebit;
			public string m_strRoutingNumber;
			public string m_strAccountNumber;
			public double m_dAmount;						// e.g. 123.45
			public string m_strEmployeeId;
			public string m_strEmployeeName;
		}

		private FileHeaderRecord m_fileHeaderRecord;
		private StreamWriter m_strmOut = null;
		private int m_nBatchNumbersCount = 0;
		private int m_nEntryDetailNumbersInBatch = 0;
		private int m_nEntryDetailNumbersCount = 0;
		private long m_n64ReceivingDfiIdentificationTotal_Batch = 0;
		private long m_n64ReceivingDfiIdentificationTotal_File = 0;
		private double m_dTotalDebit_Batch = 0;
		private double m_dTotalCredit_Batch = 0;
		private double m_dTotalDebit_File = 0;
		private double m_dTotalCredit_File = 0;
		private long m_nLinesCount = 0;

		public ArrayList m_arrErrors = new ArrayList();

		public DirectDep(string strOutFilePath, FileHeaderInputs fileHeaderInputs)
		{
			m_arrErrors.Clear();
			bool bOk = true;
			m_nBatchNumbersCount = 0;
			m_nEntryDetailNumbersInBatch = 0;
			m_nEntryDetailNumbersCount = 0;
			m_nLinesCount = 0;
			m_n64ReceivingDfiIdentificationTotal_File = 0;
			m_n64ReceivingDfiIdentificationTotal_Batch = 0;
			m_dTotalCredit_File = 0;
			m_dTotalCredit_Batch = 0;
			m_dTotalDebit_File = 0;
			m_dTotalDebit_Batch = 0;

			try
			{
				m_strmOut = new StreamWriter(strOutFilePath, false);
				m_strmOut.AutoFlush = true;
			}
			catch(Exception e)
			{
				bOk = false;
				string strError = "Direct Deposit Engine Failed in Step1\n" + e.Message;
				m_arrErrors.Add(strError);
			}

			if (bOk)
			{
				m_fileHeaderRecord = new FileHeaderRecord(fileHeaderInputs);
			}
		}
		public void Initialize()
		{
			WriteFileHeader();
		}
		public void Finalize()
		{
			WriteFileControl();
			m_strmOut.Flush();
			m_strmOut.Close();
		}
		public void AddBatch(BatchHeaderInputs batchHeaderInputs, ArrayList arrChecks)
		{
			m_nEntryDetailNumbersInBatch = 0;
			m_n64ReceivingDfiIdentificationTotal_Batch = 0;
			m_dTotalDebit_Batch = 0;
			m_dTotalCredit_Batch = 0;
			++m_nBatchNumbersCount;

			WriteBatchHeader(batchHeaderInputs);
			for (int i=0; i<arrChecks.Count; i++)
			{
				// Entry detail
				++m_nEntryDetailNumbersCount;
				WriteEntryDetail((EntryDetailInputs)arrChecks[i], batchHeaderInputs.m_strOriginatingFinancialInstitution);
				++m_nEntryDetailNumbersInBatch;
				AddHash((EntryDetailInputs)arrChecks[i]);
				AddTotals((EntryDetailInputs)arrChecks[i]);
			}

			// Company offset entry, total company credits
			if (batchHeaderInputs.m_bIncludeCompanyInfo)
			{
				EntryDetailInputs entryDetailInputsCompany = CompanyOffsetEntryDetail(batchHeaderInputs);

				++m_nEntryDetailNumbersCount;
				WriteEntryDetail(entryDetailInputsCompany, batchHeaderInputs.m_strOriginatingFinancialInstitution);
				++m_nEntryDetailNumbersInBatch;
				AddHash(entryDetailInputsCompany);
				AddTotals(entryDetailInputsCompany);
			}
			// EOB
			WriteBatchControl(batchHeaderInputs);
		}
		private void AddHash(EntryDetailInputs entryDetailInputs)
		{
			string s9 = EntryDetailRecord.ExtractReceivingDfi(entryDetailInputs.m_strRoutingNumber);
			long n64RoutingNumber = 0;
			try
			{					
				n64RoutingNumber = Convert.ToInt64(s9);
			}
			catch
			{
				n64RoutingNumber = 0;
			}

			m_n64ReceivingDfiIdentificationTotal_Batch += n64RoutingNumber;
			m_n64ReceivingDfiIdentificationTotal_File  += n64RoutingNumber;
		}
		private void AddTotals(EntryDetailInputs entryDetailInputs)
		{
			double dTotal = entryDetailInputs.m_dAmount;
			if (entryDetailInputs.m_bIsDebit)
			{
				m_dTotalDebit_Batch += dTotal;
				m_dTotalDebit_File  += dTotal;
			}
			else
			{
				m_dTotalCredit_Batch += dTotal;
				m_dTotalCredit_File  += dTotal;
			}
		}
		#endregion

		private void WriteFileHeader()
		{
			++m_nLinesCount;

			for (int i = 0; i < m_fileHeaderRecord.fields.Length; i++)
			{
				FieldFormatter.FormatField(m_fileHeaderRecord.fields[i]);
				m_strmOut.Write(m_fileHeaderRecord.fields[i].Value());
			}
			m_strmOut.WriteLine();
		}
		private void WriteBatchHeader(BatchHeaderInputs batchHeaderInputs)
		{
			++m_nLinesCount;

			BatchHeaderRecord bh = new BatchHeaderRecord(batchHeaderInputs, m_nBatchNumbersCount);
			for (int i = 0; i < bh.fields.Length; i++)
			{
				FieldFormatter.FormatField(bh.fields[i]);
				m_strmOut.Write(bh.fields[i].Value());
			}
			m_strmOut.WriteLine();
		}
		private void WriteEntryDetail(EntryDetailInputs entryDetailInputs, string strCompanyRoutingNumber)
		{
			++m_nLinesCount;

			EntryDetailRecord ed = new EntryDetailRecord(entryDetailInputs, strCompanyRoutingNumber, m_nEntryDetailNumbersCount);
			for (int i = 0; i < ed.fields.Length; i++)
			{
				FieldFormatter.FormatField(ed.fields[i]);
				m_strmOut.Write(ed.fields[i].Value());
			}
			m_strmOut.WriteLine();
		}
		private EntryDetailInputs CompanyOffsetEntryDetail(BatchHeaderInputs batchHeaderInputs)
		{
			EntryDetailInputs entryDetailInputsCompany;
			entryDetailInputsCompany.m_bIsSaving = batchHeaderInputs.m_bIsCompanyBankAccountTypeSaving;
			entryDetailInputsCompany.m_bIsDebit = true;
			if ("" != batchHeaderInputs.m_strCompanyBankRoutingNumber)
			{
				entryDetailInputsCompany.m_strRoutingNumber = batchHeaderInputs.m_strCompanyBankRoutingNumber;
			}
			else
			{
				entryDetailInputsCompany.m_strRoutingNumber = "000000000";
			}
			entryDetailInputsCompany.m_strAccountNumber = batchHeaderInputs.m_strCompanyBankAccountNumber;
			entryDetailInputsCompany.m_dAmount = m_dTotalCredit_Batch;
			entryDetailInputsCompany.m_strEmployeeId = batchHeaderInputs.m_strCompanyFederalIdAsInCompanySetup;
			entryDetailInputsCompany.m_strEmployeeName = batchHeaderInputs.m_strCompanyName;
			return entryDetailInputsCompany;
		}
		private void WriteBatchControl(BatchHeaderInputs batchHeaderInputs)
		{
			++m_nLinesCount;

			BatchControlRecord bc = new BatchControlRecord(batchHeaderInputs, m_nBatchNumbersCount, m_nEntryDetailNumbersInBatch, m_n64ReceivingDfiIdentificationTotal_Batch, m_dTotalDebit_Batch, m_dTotalCredit_Batch);
			for (int i = 0; i < bc.fields.Length; i++)
			{
				FieldFormatter.FormatField(bc.fields[i]);
				m_strmOut.Write(bc.fields[i].Value());
			}
			m_strmOut.WriteLine();
		}
		private void WriteFileControl()
		{
			++m_nLinesCount;

			int nBlockingFactor = 0;
			try 
			{					
				nBlockingFactor = Convert.ToInt32(FileHeaderRecord.BlockingFactor);
			}
			catch 
			{
				nBlockingFactor = 0;
			}

			FileControlRecord fc = new FileControlRecord(m_nBatchNumbersCount, m_nLinesCount, nBlockingFactor, m_nEntryDetailNumbersCount, m_n64ReceivingDfiIdentificationTotal_File, m_dTotalDebit_File, m_dTotalCredit_File);
			for (int i = 0; i < fc.fields.Length; i++)
			{
				FieldFormatter.FormatField(fc.fields[i]);
				m_strmOut.Write(fc.fields[i].Value());
			}
			m_strmOut.WriteLine();
			WriteBlockingFactorPadding(fc.PaddingCount);
		}
		private void WriteBlockingFactorPadding(int nNeededLines)
		{
			int nCharactersPerLine = 94;
			for (int nLine = 0; nLine < nNeededLines; nLine++)
			{
				for (int nCharacter = 0; nCharacter < nCharactersPerLine; nCharacter++)
				{
					m_strmOut.Write("9");
				}
				m_strmOut.WriteLine();
			}
		}
		#region Some things that must not change
		#region class FieldFormatter
		internal class FieldFormatter
		{
			internal static void FormatField(FileField field)
			{
				if (FileField.FieldKind.Numeric == field.Kind())
				{
					int nNumber = 0;
					try
					{
						nNumber = Convert.ToInt32(field.Value());
					}
					catch
					{
						nNumber = 0;
					}
					field.SetValue(KeepLeadingDigits(nNumber.ToString(), field.FullLength()));
					return;
				}

				if (FileField.FieldKind.Money == field.Kind())
				{
					double dAmount = 0;
					try
					{
						dAmount = Convert.ToDouble(field.Value());
					}
					catch
					{
						dAmount = 0;
					}
					dAmount = Math.Abs(dAmount);
					string strCents = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", dAmount).Replace(".", "");
					field.SetValue(KeepLeadingDigits(strCents, field.FullLength()));
					return;
				}

				string strText = field.Value();
				if (strText.Length > field.FullLength())
				{
					strText = strText.Substring(0, field.FullLength());
				}
				strText = strText.PadRight(field.FullLength(), ' ');
				field.SetValue(strText.ToUpper());
			}
			internal static string PadNumber(long n64Number, int nLength)
			{
				string strDigits = n64Number.ToString();
				if (strDigits.Length > nLength)
				{
					return strDigits.Substring(strDigits.Length - nLength);
				}
				return strDigits.PadLeft(nLength, '0');
			}
			private static string KeepLeadingDigits(string strDigits, int nLength)
			{
				if (strDigits.Length > nLength)
				{
					return strDigits.Substring(0, nLength);
				}
				return strDigits.PadLeft(nLength, '0');
			}
		}
		#endregion
		#region class FileField
		internal class FileField
		{
			internal enum FieldKind
			{
				Numeric = 0,
				Money = 1,
				Other = 2
			}

			private int m_nFullLength = 0;
			private FieldKind m_kind = FieldKind.Other;
			private string m_strDefaultValue = "";
			private string m_strValue = "";

			internal FileField(int nFullLength, FieldKind fieldType, string strDefaultValue)
			{
				m_nFullLength = nFullLength;
				m_kind = fieldType;
				m_strDefaultValue = strDefaultValue;
			}
			internal int FullLength()
			{
				return m_nFullLength;
			}
			internal FieldKind Kind()
			{
				return m_kind;
			}
			internal string DefaultValue()
			{
				return m_strDefaultValue;
			}
			internal string Value()
			{
				return m_strValue;
			}
			internal void SetValue(string strValue)
			{
				m_strValue = strValue;
			}
		}
		#endregion
		#region class FileHeaderRecord
		internal class FileHeaderRecord
		{
			#region String
			internal const string RecordTypeCode = "1";
			internal const string PriorityCode = "01";
			internal const string RecordSize = "094";
			internal const string BlockingFactor = "10";
			internal const string FormatCode = "1";
			internal const string ReservedField = "";
			#endregion
			private FileField m_ffRecordTypeCode;
			private FileField m_ffPriorityCode;
			private FileField m_ffImmediateDestination;
			private FileField m_ffImmediateOrigin;
			private FileField m_ffFileCreationDate;
			private FileField m_ffFileCreationTime;
			private FileField m_ffFileIDModifier;
			private FileField m_ffRecordSize;
			private FileField m_ffBlockingFactor;
			private FileField m_ffFormatCode;
			private FileField m_ffImmediateDestinationName;
			private FileField m_ffImmediateOriginName;
			private FileField m_ffReferenceCode;
			internal FileField[] fields;
			internal FileHeaderRecord(FileHeaderInputs fileHeaderInputs)
			{
				m_ffRecordTypeCode = new FileField( 1, FileField.FieldKind.Other, RecordTypeCode);
				m_ffPriorityCode = new FileField( 2, FileField.FieldKind.Numeric, PriorityCode);
				m_ffImmediateDestination = new FileField(10, FileField.FieldKind.Other, "");
				m_ffImmediateOrigin = new FileField(10, FileField.FieldKind.Other, "");
				m_ffFileCreationDate = new FileField( 6, FileField.FieldKind.Other, "");
				m_ffFileCreationTime = new FileField( 4, FileField.FieldKind.Other, "");
				m_ffFileIDModifier = new FileField( 1, FileField.FieldKind.Other, "");
				m_ffRecordSize = new FileField( 3, FileField.FieldKind.Numeric, RecordSize);
				m_ffBlockingFactor = new FileField( 2, FileField.FieldKind.Numeric, BlockingFactor);
				m_ffFormatCode = new FileField( 1, FileField.FieldKind.Other, FormatCode);
				m_ffImmediateDestinationName = new FileField(23, FileField.FieldKind.Other, "");
				m_ffImmediateOriginName = new FileField(23, FileField.FieldKind.Other, "");
				m_ffReferenceCode = new FileField( 8, FileField.FieldKind.Other, ReservedField);
				FileField[] arrFields = 
					{
						m_ffRecordTypeCode,
						m_ffPriorityCode,
						m_ffImmediateDestination,
						m_ffImmediateOrigin,
						m_ffFileCreationDate,
						m_ffFileCreationTime,
						m_ffFileIDModifier,
						m_ffRecordSize,
						m_ffBlockingFactor,
						m_ffFormatCode,
						m_ffImmediateDestinationName,
						m_ffImmediateOriginName,
						m_ffReferenceCode
					};
				fields = arrFields;

				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].SetValue(fields[i].DefaultValue());
				}

				#region Set Some Default data
				m_ffImmediateDestination.SetValue( " " + fileHeaderInputs.m_strImmediateDestination );
				m_ffImmediateOrigin.SetValue( fileHeaderInputs.m_strImmediateOrigin );
				m_ffFileCreationDate.SetValue( fileHeaderInputs.m_strFileCreationDate );
				m_ffFileCreationTime.SetValue( fileHeaderInputs.m_strFileCreationTime );
				m_ffFileIDModifier.SetValue( fileHeaderInputs.m_strFileIDModifier );
				m_ffImmediateDestinationName.SetValue( fileHeaderInputs.m_strImmediateDestinationName );
				m_ffImmediateOriginName.SetValue( fileHeaderInputs.m_strImmediateOriginName );
				#endregion
			}
		}
		#endregion
		#region class BatchHeaderRecord
		internal class BatchHeaderRecord
		{
			#region String
			internal const string RecordTypeCode = "5";
			internal const string ServiceClassMixed = "200";
			internal const string ServiceClassCreditOnly = "220";
			internal const string ServiceClassDebitOnly = "225";
			internal const string CompanyDiscretionary = "";
			internal const string StandardEntryClass = "PPD";
			internal const string ReservedField = "";
			internal const string OriginatorStatusCode = "1";
			#endregion
			private FileField m_ffRecordType5;
			internal FileField serviceClassField;
			private FileField m_ffCompanyName;
			private FileField m_ffCompanyDiscretionaryData;
			private FileField m_ffCompanyIdentificationFein;
			private FileField m_ffStandardEntryClassCodePPD;
			private FileField m_ffCompanyEntryDescription;
			private FileField m_ffCompanyDescriptiveDate;
			private FileField m_ffEffectiveEntryDate;
			private FileField m_ffSettlementDate;
			private FileField m_ffOriginatorStatusCode;
			private FileField m_ffOriginatingFIID;
			private FileField m_ffBatchNumber;
			internal FileField[] fields;
			internal BatchHeaderRecord(BatchHeaderInputs batchHeaderInputs, int nBatchNumber)
			{
				m_ffRecordType5 = new FileField( 1, FileField.FieldKind.Other, RecordTypeCode);
				serviceClassField = new FileField( 3, FileField.FieldKind.Other, ServiceClassMixed);
				m_ffCompanyName = new FileField(16, FileField.FieldKind.Other, "");
				m_ffCompanyDiscretionaryData = new FileField(20, FileField.FieldKind.Other, CompanyDiscretionary);
				m_ffCompanyIdentificationFein = new FileField(10, FileField.FieldKind.Other, "");
				m_ffStandardEntryClassCodePPD = new FileField( 3, FileField.FieldKind.Other, StandardEntryClass);
				m_ffCompanyEntryDescription = new FileField(10, FileField.FieldKind.Other, "");
				m_ffCompanyDescriptiveDate = new FileField( 6, FileField.FieldKind.Other, "");
				m_ffEffectiveEntryDate = new FileField( 6, FileField.FieldKind.Other, "");
				m_ffSettlementDate = new FileField( 3, FileField.FieldKind.Other, ReservedField);
				m_ffOriginatorStatusCode = new FileField( 1, FileField.FieldKind.Other, OriginatorStatusCode);
				m_ffOriginatingFIID = new FileField( 8, FileField.FieldKind.Other, "");
				m_ffBatchNumber = new FileField( 7, FileField.FieldKind.Numeric, "");
				FileField[] arrFields = 
					{
						m_ffRecordType5,
						serviceClassField,
						m_ffCompanyName,
						m_ffCompanyDiscretionaryData,
						m_ffCompanyIdentificationFein,
						m_ffStandardEntryClassCodePPD,
						m_ffCompanyEntryDescription,
						m_ffCompanyDescriptiveDate,
						m_ffEffectiveEntryDate,
						m_ffSettlementDate,
						m_ffOriginatorStatusCode,
						m_ffOriginatingFIID,
						m_ffBatchNumber
					};
				fields = arrFields;

				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].SetValue(fields[i].DefaultValue());
				}

				#region PAY or CHARGE
				if (batchHeaderInputs.m_bIncludeCompanyInfo)
				{
					serviceClassField.SetValue(ServiceClassMixed);
				}
				else
				{
					serviceClassField.SetValue(ServiceClassCreditOnly);
				}
				#endregion

				#region Set Some Default data
				m_ffCompanyName.SetValue( batchHeaderInputs.m_strCompanyName );
				m_ffCompanyIdentificationFein.SetValue( batchHeaderInputs.m_strCompanyIdentification );
				m_ffCompanyEntryDescription.SetValue( batchHeaderInputs.m_strCompanyEntryDescription );
				m_ffCompanyDescriptiveDate.SetValue( batchHeaderInputs.m_strCompanyDescriptiveDate );
				m_ffEffectiveEntryDate.SetValue( batchHeaderInputs.m_strEffectiveEntryDate );
				m_ffOriginatingFIID.SetValue( batchHeaderInputs.m_strOriginatingFinancialInstitution );
				m_ffBatchNumber.SetValue( nBatchNumber.ToString() );
				#endregion
			}
		}
		#endregion
		#region class EntryDetailRecord
		internal class EntryDetailRecord
		{
			#region String
			internal const string RecordTypeCode = "6";
			internal const string CheckingCreditCode = "22";
			internal const string CheckingDebitCode = "27";
			internal const string SavingsCreditCode = "32";
			internal const string SavingsDebitCode = "37";
			internal const string ReservedField = "";
			internal const string AddendaIndicator = "0";
			#endregion
			private FileField m_ffRecordType6;
			private FileField m_ffTransactionCode;
			private FileField m_ffRDFI;
			private FileField m_ffCheckDigit9;
			private FileField m_ffDFIAccountNumber;
			private FileField m_ffAmount;
			private FileField m_ffIndividualIdentificationNumber;
			private FileField m_ffIndividualName;
			private FileField m_ffDiscretionaryData;
			private FileField m_ffAddendaRecordIndicator;
			private FileField m_ffTraceNumber;
			internal FileField[] fields;
			internal EntryDetailRecord(EntryDetailInputs entryDetailInputs, string strCompanyRoutingNumber, int nEntryDetailNumberInFile)
			{
				m_ffRecordType6 = new FileField( 1, FileField.FieldKind.Other, RecordTypeCode);
				m_ffTransactionCode = new FileField( 2, FileField.FieldKind.Other, "");
				m_ffRDFI = new FileField( 8, FileField.FieldKind.Other, "");
				m_ffCheckDigit9 = new FileField( 1, FileField.FieldKind.Other, "");
				m_ffDFIAccountNumber = new FileField(17, FileField.FieldKind.Other, "");
				m_ffAmount = new FileField(10, FileField.FieldKind.Money, "");
				m_ffIndividualIdentificationNumber = new FileField(15, FileField.FieldKind.Other, "");
				m_ffIndividualName = new FileField(22, FileField.FieldKind.Other, "");
				m_ffDiscretionaryData = new FileField( 2, FileField.FieldKind.Other, ReservedField);
				m_ffAddendaRecordIndicator = new FileField( 1, FileField.FieldKind.Other, AddendaIndicator);
				m_ffTraceNumber = new FileField(15, FileField.FieldKind.Other, "");
				FileField[] arrFields = 
					{
						m_ffRecordType6,
						m_ffTransactionCode,
						m_ffRDFI,
						m_ffCheckDigit9,
						m_ffDFIAccountNumber,
						m_ffAmount,
						m_ffIndividualIdentificationNumber,
						m_ffIndividualName,
						m_ffDiscretionaryData,
						m_ffAddendaRecordIndicator,
						m_ffTraceNumber
					};
				fields = arrFields;

				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].SetValue(fields[i].DefaultValue());
				}

				#region PAY or CHARGE && SAVING or Checking
				if (entryDetailInputs.m_bIsSaving)
				{
					if (entryDetailInputs.m_bIsDebit)
					{
						m_ffTransactionCode.SetValue(SavingsDebitCode);
					}
					else
					{
						m_ffTransactionCode.SetValue(SavingsCreditCode);
					}
				}
				else 
				{
					if (entryDetailInputs.m_bIsDebit)
					{
						m_ffTransactionCode.SetValue(CheckingDebitCode);
					}
					else
					{
						m_ffTransactionCode.SetValue(CheckingCreditCode);
					}
				}
				#endregion

				#region Set Some Default data
				m_ffRDFI.SetValue(ExtractReceivingDfi(entryDetailInputs.m_strRoutingNumber));
				m_ffCheckDigit9.SetValue(CalculateCheckDigit9(entryDetailInputs.m_strRoutingNumber));
				m_ffDFIAccountNumber.SetValue(entryDetailInputs.m_strAccountNumber);
				m_ffAmount.SetValue(entryDetailInputs.m_dAmount.ToString());
				m_ffIndividualIdentificationNumber.SetValue(entryDetailInputs.m_strEmployeeId);
				m_ffIndividualName.SetValue(entryDetailInputs.m_strEmployeeName);
				m_ffTraceNumber.SetValue(CalculateTraceNumber(strCompanyRoutingNumber, nEntryDetailNumberInFile));
				m_ffIndividualIdentificationNumber.SetValue(m_ffIndividualIdentificationNumber.Value().Replace("-", ""));
				#endregion
			}
			internal static string ExtractReceivingDfi(string strRoute)
			{
				if (strRoute.Length < 9)
				{
					throw new Exception("Direct Deposit Engine Error: Receiver routing number length error");
				}

				return strRoute.Substring(0, 8);
			}
			private string CalculateCheckDigit9(string strRoute)
			{
				if (strRoute.Length < 9)
				{
					throw new Exception("Direct Deposit Engine Error: Receiver routing number length error");
				}

				return strRoute.Substring(8, 1);
			}
			private string CalculateTraceNumber(string strRoute, int nEntryDetailNumberInFile)
			{
				if (strRoute.Length < 9)
				{
					throw new Exception("Direct Deposit Engine Error: Company routing number length error");
				}

				string strIDBank = strRoute.Substring(0, 8);
				string strSequenceNumber = 
					CForceANumericLength(nEntryDetailNumberInFile, 7);
				string strTrace = strIDBank + strSequenceNumber;
				return strTrace;
			}
			private string CForceANumericLength(int nAny, int nTargetLength)
			{
				string strRet = "";
				string strAny = nAny.ToString();
				int nLenA = strAny.Length;
				if (nLenA > nTargetLength)
				{
					strRet = strAny.Remove(nTargetLength, nLenA-nTargetLength);
				}
				else if (nLenA < nTargetLength)
				{
					string strAdd = new string('0', nTargetLength-nLenA);
					strRet = strAdd + strAny;
				}
				else
				{
					strRet = strAny;
				}
				return strRet;
			}
		}
		#endregion
		#region class BatchControlRecord
		internal class BatchControlRecord
		{
			#region String
			internal const string RecordTypeCode = "8";
			internal const string ServiceClassMixed = "200";
			internal const string ServiceClassCreditOnly = "220";
			internal const string ServiceClassDebitOnly = "225";
			internal const string ReservedField = "";
			internal const string ReservedSpace = "";
			#endregion
			private FileField m_ffRecordType8;
			private FileField m_ffDebitOrCredit8;
			private FileField m_ffBatchEntryRecordCount;
			private FileField m_ffTotalHashOfRDFI;
			private FileField m_ffTotalDebitBatch;
			private FileField m_ffTotalCreditBatch;
			private FileField m_ffCompanyIdentificationBIN;
			private FileField m_ffCompanyDiscretionaryData;
			private FileField m_ffReserved;
			private FileField m_ffOriginatingFIID;
			private FileField m_ffBatchNumber;
			internal FileField[] fields;
			internal BatchControlRecord(BatchHeaderInputs batchHeaderInputs, int nBatchNumber, int nEntryDetailNumberInBatch, long n64ReceivingDfiIdentificationTotal_Batch, double dDebitTotal_Batch, double dCreditTotal_Batch)
			{
				m_ffRecordType8 = new FileField( 1, FileField.FieldKind.Other, RecordTypeCode);
				m_ffDebitOrCredit8 = new FileField( 3, FileField.FieldKind.Other, ServiceClassMixed);
				m_ffBatchEntryRecordCount = new FileField( 6, FileField.FieldKind.Numeric, "");	// must have / has enable leading zero
				m_ffTotalHashOfRDFI = new FileField(10, FileField.FieldKind.Other, "");
				m_ffTotalDebitBatch = new FileField(12, FileField.FieldKind.Money, "");
				m_ffTotalCreditBatch = new FileField(12, FileField.FieldKind.Money, "");
				m_ffCompanyIdentificationBIN = new FileField(10, FileField.FieldKind.Other, "");
				m_ffCompanyDiscretionaryData = new FileField(19, FileField.FieldKind.Other, ReservedField);
				m_ffReserved = new FileField( 6, FileField.FieldKind.Other, ReservedSpace);
				m_ffOriginatingFIID = new FileField( 8, FileField.FieldKind.Other, "");
				m_ffBatchNumber = new FileField( 7, FileField.FieldKind.Numeric, ReservedField);
				FileField[] arrFields = 
					{
						m_ffRecordType8,
						m_ffDebitOrCredit8,
						m_ffBatchEntryRecordCount,
						m_ffTotalHashOfRDFI,
						m_ffTotalDebitBatch,
						m_ffTotalCreditBatch,
						m_ffCompanyIdentificationBIN,
						m_ffCompanyDiscretionaryData,
						m_ffReserved,
						m_ffOriginatingFIID,
						m_ffBatchNumber
					};
				fields = arrFields;

				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].SetValue(fields[i].DefaultValue());
				}

				#region PAY or CHARGE
				if (batchHeaderInputs.m_bIncludeCompanyInfo)
				{
					m_ffDebitOrCredit8.SetValue(ServiceClassMixed);
				}
				else
				{
					m_ffDebitOrCredit8.SetValue(ServiceClassCreditOnly);
				}
				#endregion

				#region Set Some Default data
				m_ffBatchEntryRecordCount.SetValue(nEntryDetailNumberInBatch.ToString());
				m_ffTotalHashOfRDFI.SetValue(FieldFormatter.PadNumber(n64ReceivingDfiIdentificationTotal_Batch, m_ffTotalHashOfRDFI.FullLength()));
				m_ffTotalDebitBatch.SetValue(string.Format("{0:F2}", dDebitTotal_Batch));
				m_ffTotalCreditBatch.SetValue(string.Format("{0:F2}", dCreditTotal_Batch));
				m_ffCompanyIdentificationBIN.SetValue(batchHeaderInputs.m_strCompanyIdentification);
				m_ffOriginatingFIID.SetValue(batchHeaderInputs.m_strOriginatingFinancialInstitution);
				m_ffBatchNumber.SetValue(nBatchNumber.ToString());
				#endregion
			}
		}
		#endregion
		#region class FileControlRecord
		internal class FileControlRecord
		{
			#region String
			internal const string RecordTypeCode = "9";
			internal const string ReservedField = "";
			#endregion
			private FileField m_ffRecordType9;
			private FileField m_ffBatchNumberInFile;
			private FileField m_ffBlocksInFile;
			private FileField m_ffEntryDetailNumberInFile;
			private FileField m_ffTotalHashOfRDFI;
			private FileField m_ffDebitTotalInFile;
			private FileField m_ffCreditTotalInFile;
			private FileField m_ffReserved;
			private int m_nBlocksInFile_Teoria;
			internal int PaddingCount;
			internal FileField[] fields;
			internal FileControlRecord(int nBatchNumber, long n64LinesNumberInFile, int nBlockingFactor, int nEntryDetailNumberInFile, long n64ReceivingDfiIdentificationTotal_File, double dDebitTotal_File, double dCreditTotal_File)
			{
				m_ffRecordType9 = new FileField( 1, FileField.FieldKind.Other, RecordTypeCode);
				m_ffBatchNumberInFile = new FileField( 6, FileField.FieldKind.Numeric, "");
				m_ffBlocksInFile = new FileField( 6, FileField.FieldKind.Numeric, "");
				m_ffEntryDetailNumberInFile = new FileField( 8, FileField.FieldKind.Numeric, "");
				m_ffTotalHashOfRDFI = new FileField(10, FileField.FieldKind.Other, "");
				m_ffDebitTotalInFile = new FileField(12, FileField.FieldKind.Money, "");
				m_ffCreditTotalInFile = new FileField(12, FileField.FieldKind.Money, "");
				m_ffReserved = new FileField(39, FileField.FieldKind.Other, ReservedField);
				m_nBlocksInFile_Teoria = 0;
				PaddingCount = 0;
				FileField[] arrFields = 
					{
						m_ffRecordType9,
						m_ffBatchNumberInFile,
						m_ffBlocksInFile,
						m_ffEntryDetailNumberInFile,
						m_ffTotalHashOfRDFI,
						m_ffDebitTotalInFile,
						m_ffCreditTotalInFile,
						m_ffReserved
					};
				fields = arrFields;

				for (int i = 0; i < fields.Length; i++)
				{
					fields[i].SetValue(fields[i].DefaultValue());
				}

				#region Set Some Default data
				m_ffBatchNumberInFile.SetValue(nBatchNumber.ToString());
				m_nBlocksInFile_Teoria = CalculateBlockCount(n64LinesNumberInFile, nBlockingFactor, out PaddingCount);
				m_ffBlocksInFile.SetValue(m_nBlocksInFile_Teoria.ToString());							// count ALL LINES !!!!!!!!!!!!!!!!
				m_ffEntryDetailNumberInFile.SetValue(nEntryDetailNumberInFile.ToString());
				m_ffTotalHashOfRDFI.SetValue(FieldFormatter.PadNumber(n64ReceivingDfiIdentificationTotal_File, m_ffTotalHashOfRDFI.FullLength()));
				m_ffDebitTotalInFile.SetValue(string.Format("{0:F2}", dDebitTotal_File));			// has 2 decimal places
				m_ffCreditTotalInFile.SetValue(string.Format("{0:F2}", dCreditTotal_File));		// has 2 decimal places
				#endregion
			}
			private int CalculateBlockCount(long n64Lines, int nBlockingFactor, out int nResidue)
			{
				int nBlocksCount = 0;
				nResidue = 0;

				nBlocksCount = (int)(n64Lines / nBlockingFactor);
				if ( 0 != (n64Lines % nBlockingFactor) )
				{
					++nBlocksCount;
				}

				nResidue = (int)((nBlocksCount * nBlockingFactor) - n64Lines);
				return nBlocksCount;
			}
		}
		#endregion
		#endregion
	}
}
