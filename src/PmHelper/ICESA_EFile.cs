/*
 * Writes a fixed-width payroll wage report into a StreamWriter that the caller supplies, one
 * record at a time. Callers fill the string-only holder classes (transmitter, authorization,
 * employer, an array of employees, total, final) and pass them with the writer to ICESA_Illinois
 * or ICESA_Texas. They then call Run, which emits the records in that fixed order and stops at the
 * first one that fails. Each of those two classes builds its per-record FieldDefinition tables
 * once, in its static constructor; its record methods index those tables and pass every value to
 * the shared ICESA_GodFather.WriteField, which fits the value to the field's width. Text is
 * left-aligned and space-padded, while counts and amounts are right-aligned and zero-padded,
 * amounts as rounded whole cents; ICESA_Illinois runs records together with nothing between them,
 * while ICESA_Texas ends each one with CRLF.
 */
using System;
using System.IO;

namespace PmHelper
{
	/// <summary>
	/// Summary description for ICESA_EFile.
	/// </summary>
	public class ICESA_EFile
	{
		/// <summary>
		/// Input for the record that begins with "A". Every member is raw text passed unchanged to
		/// WriteField, so fitting to width happens only when Run writes. Both layouts send all of
		/// these members to text fields, so a member left null makes the transmitter record fail
		/// with a NullReferenceException, which WriteTransmitter catches.
		/// </summary>
		public class TransmitterRecord
		{			
			/// <summary>
			/// Fills a four-character field: a longer value keeps its first four characters and a
			/// shorter one is padded with spaces on the right.
			/// </summary>
			public string strYear;
			/// <summary>
			/// Nine characters wide in both layouts, so a hyphenated value such as "12-3456789"
			/// (ten characters) is written as "12-345678" and loses its last digit.
			/// </summary>
			public string strTransmitterFederalEIN;
			/// <summary>
			/// Fifty characters in both layouts; a longer name keeps its first 50 characters.
			/// </summary>
			public string strTransmitterName;
			/// <summary>
			/// The street gets 40 characters, the city below it 25 and the state 2, each padded
			/// with spaces when shorter.
			/// </summary>
			public string strTransmitterStreetAddress;
			public string strTransmitterCity;
			public string strTransmitterState;
			/// <summary>
			/// Five characters, followed directly by the separate five-character extension, so a
			/// combined value like "60601-1234" put here would be cut to "60601".
			/// </summary>
			public string strTransmitterZipCode;
			public string strTransmitterZipCodeExtension;
			/// <summary>
			/// The contact name gets 30 characters and the phone number below it 10; punctuation
			/// added to a ten-digit number pushes its trailing digits past the cut.
			/// </summary>
			public string strTransmitterContact;
			public string strTransmitterContactTelephoneNumber;
			/// <summary>
			/// Four characters; an empty string writes four spaces.
			/// </summary>
			public string strTransmitterContactTelephoneExtension;
			/// <summary>
			/// Written into the six-character dTransmitterTAX_PROFESSIONAL_ID_NUMBER field in both
			/// layouts.
			/// </summary>
			public string strAuthorizationNumber;
			/// <summary>
			/// Eight characters, copied as text with no date parsing, so the written format is
			/// exactly what the caller supplied.
			/// </summary>
			public string strMediaCreationDate;

			/// <summary>
			/// Leaves every member null, so each one must be assigned before Run, because GetText
			/// reads the Length of whatever it is given.
			/// </summary>
			public TransmitterRecord()
			{
			}
		}

		/// <summary>
		/// Input for the record that begins with "B". ICESA_Illinois writes every member.
		/// ICESA_Texas writes all of them except strFilingType, which its layout has no field for.
		/// </summary>
		public class AuthorizationRecord
		{
			/// <summary>
			/// Four characters, like the transmitter's year.
			/// </summary>
			public string strPaymentYear;
			public string strTransmitterFederalEIN;
			/// <summary>
			/// Goes into the eight-character dAuthorIDENTIFICATION_NUMBER field. The two layouts
			/// differ only in whether they flag that field mandatory, and WriteField never reads
			/// the flag, so an empty value becomes eight spaces either way.
			/// </summary>
			public string strComputer;
			/// <summary>
			/// Fills the three-character record code field; the name is used as it stands and is
			/// unrelated to the "B" identifier written ahead of it.
			/// </summary>
			public string strRecordingCode;
			/// <summary>
			/// Forty-four characters, narrower than the transmitter's 50-character name, so the
			/// same name can be cut differently in the two records.
			/// </summary>
			public string strOrganizationName;
			/// <summary>
			/// The street gets 35 characters, the city 20 and the state 2 in this record.
			/// </summary>
			public string strStreetAddress;
			public string strCity;
			public string strState;
			public string strZipCode;
			public string strZipCodeExtension;
			/// <summary>
			/// Only ICESA_Illinois writes this, into a two-character field at the end of the
			/// record.
			/// </summary>
			public string strFilingType;

			public AuthorizationRecord()
			{
			}
		}

		/// <summary>
		/// Input for the record that begins with "E". Both layouts read the same members except
		/// strTaxTypeCode, strReportType and strReportNumber, which only ICESA_Illinois writes, and
		/// strNAICSCode, which only ICESA_Texas writes.
		/// </summary>
		public class EmployerRecord
		{
			/// <summary>
			/// Four characters, written straight after the "E" identifier.
			/// </summary>
			public string strPaymentYear;
			public string strFederalEIN;
			public string strEmployerName;
			public string strEmployerStreetAddress;
			public string strEmployerCity;
			public string strEmployerState;
			/// <summary>
			/// In this record the five-character extension is written before the five-character ZIP
			/// code, the reverse of the transmitter and authorization records.
			/// </summary>
			public string strZipCodeExtension;
			public string strZipCode;
			/// <summary>
			/// Lands in the two-character dEmpSTATE_ID_AGCY_NUMBER / dEmpMX_STATE_ID_AGCY_NUMBER
			/// field, not in the nine-character state identification number field, which both
			/// layouts write blank.
			/// </summary>
			public string strStateIdentifier;
			/// <summary>
			/// Seven characters in the ICESA_Illinois layout and nine in ICESA_Texas, so a
			/// nine-character account number keeps only its first seven characters in the former.
			/// </summary>
			public string strStateUIEmployerAccountNumber;
			/// <summary>
			/// Written into the two-character field that both layouts name
			/// INDIANA_REPORTING_PERIOD.
			/// </summary>
			public string strReportingPeriod;
			/// <summary>
			/// One character; a longer value keeps only its first character.
			/// </summary>
			public string strNoWorkersNoWages;
			/// <summary>
			/// ICESA_Illinois writes this into its one-character
			/// dEmpPARTIALLY_EXEMPT_FEIN_INDICATOR field.
			/// </summary>
			public string strTaxTypeCode;
			/// <summary>
			/// ICESA_Illinois only: one character for the report type and two for the report number
			/// below it.
			/// </summary>
			public string strReportType;
			public string strReportNumber;
			/// <summary>
			/// ICESA_Texas only: a six-character text field, so a code of fewer than six digits is
			/// padded with spaces on the right, not with zeros on the left.
			/// </summary>
			public string strNAICSCode;

			public EmployerRecord()
			{
			}
		}

		/// <summary>
		/// Input for one record beginning with "S"; Run writes one such record per array element,
		/// in array order. ICESA_Illinois reads the total wages and
		/// strUnitDivisionLocation_PlantCode and writes its taxable-wages field from an empty
		/// string. ICESA_Texas reads both wage members and the three monthly flags.
		/// </summary>
		public class EmployeeRecord
		{
			/// <summary>
			/// Nine text characters, so "123-45-6789" (eleven characters) would be written as
			/// "123-45-67"; digits only fit exactly.
			/// </summary>
			public string strSocialSecurityNumber;
			/// <summary>
			/// The last name gets 20 characters, the first name 12 and the middle initial 1, each
			/// left-aligned.
			/// </summary>
			public string strEmployeeLastName;
			public string strEmployeeFirstName;
			public string strEmployeeMiddleInitial;
			/// <summary>
			/// Two text characters, written right after the name fields.
			/// </summary>
			public string strStateCode;
			public string strStateQuarterlyUnemploymentInsuranceTotalWages;
			/// <summary>
			/// Read only by ICESA_Texas, with the same 14-digit cents format as total wages.
			/// </summary>
			public string strStateQuarterlyUnemploymentInsuranceTaxableWages;
			/// <summary>
			/// Seven characters in the ICESA_Illinois layout and nine in ICESA_Texas.
			/// </summary>
			public string strStateUnemploymentInsuranceAccountNumber;
			/// <summary>
			/// ICESA_Illinois only, three text characters.
			/// </summary>
			public string strUnitDivisionLocation_PlantCode;
			/// <summary>
			/// ICESA_Texas only: one character per month; an empty string writes a single space.
			/// </summary>
			public string strMonth1Employment;
			public string strMonth2Employment;
			public string strMonth3Employment;
			/// <summary>
			/// Six text characters in both layouts.
			/// </summary>
			public string strReportingQuarterAndYear;

			public EmployeeRecord()
			{
			}
		}

		public class TotalRecord
		{
			/// <summary>
			/// Seven zero-padded digits; "42" is written as "0000042", and a value with a decimal
			/// point such as "42.0" throws a FormatException.
			/// </summary>
			public string strTotalNumberOfEmployees;
			public string strStateQuarterlyUnemploymentInsuranceTotalWagesForEmployer;
			/// <summary>
			/// Written only by ICESA_Illinois, as 14 digits of cents.
			/// </summary>
			public string strStateQuarterlyUnemploymentExcessWagesForEmployer;
			public string strStateQuarterlyUnemploymentInsuranceTaxableWagesForEmployer;			
			/// <summary>
			/// Six text characters, copied as given and not converted, so "3.525" is written as
			/// "3.525" followed by one space.
			/// </summary>
			public string strUITaxRateThisQuarter;
			/// <summary>
			/// Thirteen digits of cents in both layouts; "1000.50" becomes 100050, written as
			/// "0000000100050".
			/// </summary>
			public string strStateQuarterlyContributionDue;
			/// <summary>
			/// This member, interest, penalty and the credit below are written only by
			/// ICESA_Illinois, each as 11 digits of cents.
			/// </summary>
			public string strPreviousQuartersUnderpayment;
			public string strInterest;
			public string strPenalty;
			public string strCredit_Overpayment;
			/// <summary>
			/// Eleven digits of cents. A larger amount keeps its leading digits: 1234567890.00
			/// becomes 123456789000 (12 digits) and is written as "12345678900".
			/// </summary>
			public string strTotalPaymentDue;
			/// <summary>
			/// Seven zero-padded digits per month in both layouts.
			/// </summary>
			public string strMonth1EmploymentForEmployer;
			public string strMonth2EmploymentForEmployer;
			public string strMonth3EmploymentForEmployer;
			public string strReportingQuarterAndYear;
			/// <summary>
			/// ICESA_Illinois only: ten zero-padded digits, parsed with Convert.ToInt32, so values
			/// above 2147483647 throw an OverflowException.
			/// </summary>
			public string strDocumentControlNumber;
			/// <summary>
			/// ICESA_Illinois writes this into its seven-character text field
			/// dSTATE_UI_AGENCY_ACCT_NUMBER near the end of the record.
			/// </summary>
			public string strStateUnemploymentInsuranceAccountNumber;
			/// <summary>
			/// ICESA_Texas only: three text characters for the county code, then seven zero-padded
			/// digits for the outside-county count below it.
			/// </summary>
			public string strCountyCode;
			public string strNumberOfOutsideCountyEmployees;
			public TotalRecord()
			{
			}
		}

		/// <summary>
		/// File-wide totals for the closing record, which begins with "F". Counts are parsed as
		/// integers into ten-digit fields and wage totals as cents into fifteen-digit fields; only
		/// ICESA_Illinois writes the excess-wages total.
		/// </summary>
		public class FinalRecord
		{
			/// <summary>
			/// Ten zero-padded digits; "3" becomes "0000000003".
			/// </summary>
			public string strTotalNumberOfEmployeesInFile;
			public string strTotalNumberOfEmployersInFile;
			/// <summary>
			/// Fifteen digits of cents; "250000.5" becomes 25000050, written as "000000025000050".
			/// </summary>
			public string strQuarterlyStateUITotalWagesInFile;
			public string strQuarterlyStateUIExcessWagesInFile;
			public string strQuarterlyStateUITaxableWagesInFile;
			public FinalRecord()
			{
			}
		}

		/// <summary>
		/// Pairs a field id with the raw text to write for it, for use by
		/// ICESA_Illinois.WriteFields. The id must be the position number the static constructor
		/// assigned within the chosen record, for example 0 for the record identifier.
		/// </summary>
		public class FieldStructure
		{
			private int nId;
			private string strValue;
			
			public FieldStructure(int nId, string strValue)
			{
				this.nId = nId;
				this.strValue = strValue;				
			}

			/// <summary>
			/// Gets the id
			/// </summary>
			public int Id
			{
				get { return nId; }				
			}

			/// <summary>
			/// Gets the value
			/// </summary>
			public string Value
			{
				get { return strValue; }				
			}
		}

		///<summary>
		/// Internal Field
		internal enum FieldKind
		{
			///<summary>
			/// Internal Text
			Text,
			///<summary>
			/// Internal Integer
			Integer,
			///<summary>
			/// Internal Double
			Double,
		}

		///<summary>
		/// Internal Summary description for Field
		internal class FieldDefinition
		{
			///<summary>
			/// Internal nID
			private int nID;
			///<summary>
			/// internal fieldKind
			private FieldKind fieldKind;
			///<summary>
			/// Internal nLength
			private int nLength;
			///<summary>
			/// Internal bIsMandatory
			private bool bIsMandatory;
			///<summary>
			/// Internal bIsSummable
			private bool bIsSummable;

			///<summary>
			/// Field structure
			internal FieldDefinition(int nId, FieldKind fieldKind, int nLength, bool bIsMandatory, bool bIsSummable)
			{
				// Stores the definition as given with no range checks. A length of zero makes
				// GetText and GetInteger write nothing at all for the field.
				this.nID = nId;
				this.fieldKind = fieldKind;
				this.nLength = nLength;
				// WriteField formats by Kind and Length alone, so a value that is empty in a field
				// flagged mandatory is still written as spaces or zeros, like any other.
				this.bIsMandatory = bIsMandatory;
				this.bIsSummable = bIsSummable;
			}

			internal int Id
			{
				get
				{
					return this.nID;
				}
			}

			internal FieldKind Kind
			{
				get
				{
					return this.fieldKind;
				}
			}

			/// <summary>
			/// The exact number of characters WriteField emits for this field; the lengths of a
			/// record's fields, added in write order, give that record's width.
			/// </summary>
			internal int Length
			{
				get
				{
					return this.nLength;
				}				
			}

			internal bool IsMandatory
			{
				get
				{
					return this.bIsMandatory;
				}
			}

			internal bool IsSummable
			{
				get
				{
					return this.bIsSummable;
				}
			}
		}

		///<summary>
		/// An Internal Summary description for Record.
		internal class RecordDefinition
		{
			private int nID;
			/// <summary>
			/// The declared record width. The record writers emit fields one after another and do
			/// not compare their output against it.
			/// </summary>
			private int nLength;
			/// <summary>
			/// The constructor's private copies, kept in the order they were given; the Fields
			/// property returns this array itself, not a copy.
			/// </summary>
			private FieldDefinition[] allFields;

			/// <summary>
			/// The attribute sets the indexer's name as other .NET languages see it; C# callers
			/// simply write record[id].
			/// </summary>
			[System.Runtime.CompilerServices.IndexerName("Item")]
			internal FieldDefinition this[int nId]
			{
				get
				{
					int nPos = -1;
					// Scans for a matching Id rather than indexing by position, and stops at the
					// first match. With ids 0 to 22 in order, this[5] returns allFields[5], while
					// this[99] finds nothing and returns null instead of throwing.
					for(int cont=0; cont <allFields.Length; cont++)
					{
						if(nId == allFields[cont].Id)
						{
							nPos = cont;
							break;
						}
					}

					if( nPos > -1)
					{
						return allFields[nPos];
					}
					return null;
				}				
			}

			/// <summary>
			/// Copies each incoming FieldDefinition into a new instance, so this record shares no
			/// entries with the array passed in. A null array or a null entry throws while copying.
			/// </summary>
			internal RecordDefinition(int nId, int nLength, FieldDefinition[] Fields)
			{
				nID = nId;
				this.nLength = nLength;
				allFields = new FieldDefinition[Fields.Length];
				for(int cont=0; cont < Fields.Length; cont++)
				{
					allFields[cont] = new FieldDefinition(Fields[cont].Id, Fields[cont].Kind, 
										    Fields[cont].Length, Fields[cont].IsMandatory, 
										    Fields[cont].IsSummable);
				}				 				
			}

			internal int Id
			{
				get
				{
					return this.nID;
				}
			}

			internal int RecordLength
			{
				get
				{
					return this.nLength;
				}
			}

			/// <summary>
			/// Returns the internal array, so callers that index it reach the same FieldDefinition
			/// objects this record holds.
			/// </summary>
			internal FieldDefinition[] Fields
			{
				get
				{
					return this.allFields;
				}
			}

		}

		///<summary>
		/// Internal Summary description for File.
		internal class FileDefinition
		{			
			private string strRecordSeparator;
			/// <summary>
			/// Held as copies made by the constructor; both indexers and Records read this array.
			/// </summary>
			private RecordDefinition[] allRecords;

			/// <summary>
			/// The same first-match scan as RecordDefinition's indexer, applied to records; an
			/// unknown id returns null.
			/// </summary>
			[System.Runtime.CompilerServices.IndexerName("Item")]
			internal RecordDefinition this[int nId]
			{
				get
				{
					int nPos = -1;
					for(int cont=0; cont <allRecords.Length; cont++)
					{
						if(nId == allRecords[cont].Id)
						{
							nPos = cont;
							break;
						}
					}

					if( nPos > -1)
					{
						return allRecords[nPos];
					}
					return null;
				}				
			}

			/// <summary>
			/// Rebuilds each RecordDefinition through its constructor, which in turn copies that
			/// record's fields. The file definition therefore holds its own copies two levels deep.
			/// </summary>
			internal FileDefinition(string strRecordSeparator, RecordDefinition[] Records)
			{
				this.strRecordSeparator = strRecordSeparator;
				allRecords = new RecordDefinition[Records.Length];
				for(int cont=0; cont < Records.Length; cont++)
				{
					allRecords[cont] = new RecordDefinition(Records[cont].Id, Records[cont].RecordLength, 								   
								   Records[cont].Fields);
				}				 				
			}

			internal RecordDefinition[] Records
			{
				get
				{
					return this.allRecords;
				}
			}

			/// <summary>
			/// Both layouts set this to an empty string. ICESA_Texas.Run writes its CRLF directly
			/// to the writer instead of reading this value.
			/// </summary>
			internal string RecordSeparator
			{
				get
				{
					return this.strRecordSeparator;
				}
			}
		}

		/// <summary>
		/// Summary description for ICESA_GodFather.
		/// </summary>
		public class ICESA_GodFather
		{
			/// <summary>
			/// Scans the whole array without stopping, so it returns the last record with the given
			/// id, whereas the indexers return the first. With unique ids both give the same
			/// record, and with no match the result is null.
			/// </summary>
			internal static RecordDefinition FindRecord(int cont, RecordDefinition[] Records)
			{
				RecordDefinition record = null;
				for (int i=0; i < Records.Length; i++)
				{
					if( Records[i].Id == cont)
					{
						record = Records[i];
					}
				}
				return record;
			}

			/// <summary>
			/// The same last-match scan over fields; WriteFields counts a null result as a failed
			/// field.
			/// </summary>
			internal static FieldDefinition FindField(int cont, FieldDefinition[] Fields)
			{
				FieldDefinition field = null;
				for (int i=0; i < Fields.Length; i++)
				{
					if( Fields[i].Id == cont)
					{
						field = Fields[i];
					}
				}
				return field;
			}

			/// <summary>
			/// Fits strData to exactly field.Length characters according to field.Kind and writes
			/// it with no separator, so consecutive calls build one fixed-width record. Conversion
			/// exceptions are not caught here but propagate to the calling record method, which
			/// turns them into a false result with a message.
			/// </summary>
			internal static void WriteField(StreamWriter Output, FieldDefinition field, string strData)
			{
				string strDataToWrite = "";				
				switch(field.Kind)
				{
					case FieldKind.Text:
						strDataToWrite = GetText(strData, field.Length);
						break;
					case FieldKind.Integer:
						strDataToWrite = GetInteger(strData, field.Length);
						break;
					case FieldKind.Double:
						strDataToWrite = GetDouble(strData, field.Length);
						break;
				}
				Output.Write(strDataToWrite);				
			}

			/// <summary>
			/// Left-aligns text: longer input keeps its first nFieldLength characters and shorter
			/// input is padded on the right with spaces. "IL" in 2 stays "IL", "Chicago" in 25
			/// gains 18 spaces, and "ABCDEFG" in 4 becomes "ABCD". A null strData throws a
			/// NullReferenceException at the first Length read.
			/// </summary>
			private static string GetText(string strData, int nFieldLength)
			{
				string strTextToWrite = "";
				if(strData.Length > nFieldLength)
				{
					// Removing from position nFieldLength to the end keeps the leading characters,
					// so the tail of an over-long value is what gets dropped.
					strTextToWrite = strData.Remove(nFieldLength, strData.Length - nFieldLength);
				}
				else if( strData.Length < nFieldLength)
				{
					string strFillWith = new string(' ', nFieldLength - strData.Length);
					strTextToWrite = strData + strFillWith;
				}
				else
					strTextToWrite = strData;
				return strTextToWrite;
			}

			/// <summary>
			/// Parses the text to an int and then formats it; an empty string counts as 0, so the
			/// field becomes all zeros.
			/// </summary>
			private static string GetInteger(string strData, int nFieldLength)
			{				
				return GetInteger(GetInteger(strData), nFieldLength);
			}

			/// <summary>
			/// Right-aligns the decimal digits of nData, padding on the left with '0', so 42 in 7
			/// becomes "0000042". When the digits outnumber the width, the leftmost ones are kept:
			/// 12345678 in 7 becomes "1234567".
			/// </summary>
			private static string GetInteger(long nData, int nFieldLength)
			{
				string strData = nData.ToString();
				string strTextToWrite = "";
				if(strData.Length > nFieldLength)
				{
					// Keeps the leading digits and drops the low-order ones; this is the same
					// Remove step GetText uses.
					strTextToWrite = strData.Remove(nFieldLength, strData.Length - nFieldLength);
				}
				else if( strData.Length < nFieldLength)
				{
					string strFillWith = new string('0', nFieldLength - strData.Length);
					strTextToWrite = strFillWith + strData;
				}
				else
					strTextToWrite = strData;
				return strTextToWrite;
			}

			/// <summary>
			/// Parses the text as a double and writes it as whole cents, using the same width rules
			/// as GetInteger(long, int).
			/// </summary>
			private static string GetDouble(string strData, int nFieldLength)
			{
				return GetDouble(GetDouble(strData), nFieldLength);
			}

			/// <summary>
			/// Converts an amount to rounded cents with two implied decimal places and no decimal
			/// point. 1234.567 becomes 123456.7, is truncated to 123456, and since the remainder
			/// 0.7 is at least 0.50 it rounds up to 123457, written in 14 characters as
			/// "00000000123457".
			/// </summary>
			private static string GetDouble(double dData, int nFieldLength)
			{
				dData *= 100;
				// The cast drops the fraction toward zero; the test below restores half-up
				// rounding for positive amounts, so 12.345 gives 1234.5 and then 1235.
				long n64Cents = (long)dData;
				if((dData - n64Cents) >= 0.50)
				{
					n64Cents++;
				}
				return GetInteger(n64Cents, nFieldLength);
			}

			/// <summary>
			/// An empty string returns 0 without parsing. Otherwise Convert.ToInt32 parses the
			/// text, so "12.0" or "1,000" throws a FormatException and values beyond the int range
			/// throw an OverflowException; both reach the record method's catch.
			/// </summary>
			private static int GetInteger(string strNumber)
			{
				int nNumber = 0;
				if( "" != strNumber)
				{
					try
					{
						nNumber = System.Convert.ToInt32(strNumber);
					}
					catch(Exception)
					{
						throw;
					}
				}
				return nNumber;
			}

			private static double GetDouble(string strNumber)
			{
				double dNumber = 0;
				if( "" != strNumber)
				{
					try
					{
						dNumber = System.Convert.ToDouble(strNumber);
					}
					catch(Exception)
					{
						throw;
					}
				}
				return dNumber;
			}
		}

		/// <summary>
		/// Writes one complete file in the ICESA_Illinois layout. The constructor stores the writer
		/// and the record data, Run writes the A, B, E, S…, T and F records back to back with no
		/// line breaks, and each record method reads field definitions that the static constructor
		/// built once. Calling Run again appends another full copy to the same writer, because
		/// nothing is reset.
		/// </summary>
		public class ICESA_Illinois: ICESA_GodFather
		{
			/// <summary>
			/// Message prefixes numbered by record method in write order: 1 transmitter, 2
			/// authorization, 3 employer, 4 employee, 5 total, 6 final. Each record method appends
			/// two newlines and the exception's text after its prefix.
			/// </summary>
			private const string strErrorMessage1 = "Error executing operation 1";
			private const string strErrorMessage2 = "Error executing operation 2";
			private const string strErrorMessage3 = "Error executing operation 3";
			private const string strErrorMessage4 = "Error executing operation 4";
			private const string strErrorMessage5 = "Error executing operation 5";
			private const string strErrorMessage6 = "Error executing operation 6";
			/// <summary>
			/// Written into the four-character DOC_TYPE field of every record; it fills that width
			/// exactly, so no padding is added.
			/// </summary>
			internal const string StateUtaxCode = "UTAX";

			/// <summary>
			/// Position numbers for the transmitter fields, assigned from 0 upward by the static
			/// constructor. Each number is both the field's Id and its index in TransmitterFields,
			/// so the assignment order counts and the declaration order here does not.
			/// </summary>
			private static int dTransmitterRECORD_IDENTIFIER;
			private static int dTransmitterPAYMENT_YEAR;
			private static int dTransmitterFEDERAL_EIN;
			private static int dTransmitterDOC_TYPE;
			private static int dTransmitterFILLER_PARTIAL_PAYMENTS_CODE;
			private static int dTransmitter_NAME;
			private static int dTransmitter_STREET_ADDRESS;
			private static int dTransmitter_CITY;
			private static int dTransmitter_STATE;
			private static int dTransmitterFILLER_UCFN;
			private static int dTransmitterZIP_CODE;
			private static int dTransmitterZIP_CODE_EXTENSION;
			private static int dTransmitterCONTACT_PERSON_NAME;
			private static int dTransmitterCONTACT_PHONE_NUMBER;
			private static int dTransmitterCONTACT_PHONE_NUMBER_EXTENSION;
			private static int dTransmitterTAX_PROFESSIONAL_ID_NUMBER;
			private static int dTransmitterTAX_PROFESSIONAL_TYPE_CODE_PIN_OR_EIP_TAX_METHOD_CODE;
			private static int dTransmitterFILLER_6;
			private static int dTransmitterFILLER_7;
			private static int dTransmitterFILLER_8;
			private static int dTransmitterFILLER_9;
			private static int dTransmitterMEDIA_CREATION_DATE;
			private static int dTransmitterFILLER_10;			

			/// <summary>
			/// Layout of the "A" record. Entry i must carry Id i, because the record methods index
			/// this array directly with the position numbers instead of searching by Id.
			/// </summary>
			private static FieldDefinition[] TransmitterFields;

			/// <summary>
			/// Position numbers for the "B" record, numbered from 0 again in their own sequence.
			/// </summary>
			private static int dAuthorRECORD_IDENTIFIER;
			private static int dAuthorPAYMENT_YEAR;
			private static int dAuthorFEDERAL_EIN;
			private static int dAuthorIDENTIFICATION_NUMBER;
			private static int dAuthorPIN_METHOD_CODE;
			private static int dAuthorDUE_DATE;
			private static int dAuthorEIP_TAX_METHOD_CODE;
			private static int dAuthorRECORD_CODE;
			private static int dAuthorPAYMENT_DATE;
			private static int dAuthordPAYER_NAME_CONTROL;
			private static int dAuthorDOC_TYPE;
			private static int dAuthordBranch_Of;
			private static int dAuthordNAME;
			private static int dAuthordUSER_INFO_STREET_ADDRESS;
			private static int dAuthordCITY;
			private static int dAuthordSTATE;
			private static int dAuthordFILLER_1;
			private static int dAuthordZIP_CODE;
			private static int dAuthordZIP_CODE_EXTENSION;
			private static int dAuthordFILING_TYPE_CODE;
			private static int dAuthordFILLER_2;

			private static FieldDefinition[] AuthorizationFields;

			/// <summary>
			/// Position numbers for the "E" record; the static constructor assigns them 0 to 32 in
			/// layout order.
			/// </summary>
			private static int dEmpRECORD_IDENTIFIER;
			private static int dEmpPAYMENT_YEAR;
			private static int dEmpEMPLOYR_FEDERAL_EIN;
			private static int dEmpSTATE_IDENTIFICATION_NUMBER;
			private static int dEmpEMPLOYER_NAME;
			private static int dEmpEMPLOYER_STREET_ADDRESS;
			private static int dEmpEMPLOYER_CITY;
			private static int dEmpEMPLOYER_STATE;
			private static int dEmpFILLER_CT_PHONE;
			private static int dEmpEMPLOYER_ZIP_CODE_EXT;
			private static int dEmpEMPLOYER_ZIP_CODE;
			private static int dEmpFILLER_CT_ADDR;
			private static int dEmpFILLER_CT_NAME;
			private static int dEmpFILLER_CT_PHONE_EXT;
			private static int dEmpFILLER_CT_INTL;
			private static int dEmpDOC_TYPE;
			private static int dEmpSTATE_ID_AGCY_NUMBER;
			private static int dEmpSTATE_UI_EMP_ACCT_NUMBER;
			private static int dEmpUITC_CODE;
			private static int dEmpINDIANA_REPORTING_PERIOD;
			private static int dEmpNO_WORKERS_NO_WAGES;
			private static int dEmpPARTIALLY_EXEMPT_FEIN_INDICATOR;
			private static int dEmpPARTIALLY_EXEMPT_UI_EMP_ACCT_NUMBER;
			private static int dEmpINITIAL_CONTRIBUTION_RATE;
			private static int dEmpINITIAL_PAYMENT_YEAR;
			private static int dEmpFILLER_10;
			private static int dEmpWITHDRAWN_FLAG;
			private static int dEmpFILLER_11;
			private static int dEmpFILLER_13;
			private static int dEmpFILLER_14;
			private static int dEmpREPORT_TYPE;
			private static int dEmpREPORT_NUMBER;
			private static int dEmpFILLER_12;

			private static FieldDefinition[] EmployerFields;

			/// <summary>
			/// Position numbers for the "S" record. dEmloyeePLACE_TAX_COLLECTION and
			/// dEmloyeePRIOR_QUARTER_TAX are declared earlier than their place in the layout, which
			/// has no effect, because only the static constructor's assignment sequence fixes the
			/// values.
			/// </summary>
			private static int dEmloyeeRECORD_IDENTIFIER;
			private static int dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER;
			private static int dEmloyeePRIVACY_LAST_NAME;
			private static int dEmloyeePRIVACY_FIRST_NAME;
			private static int dEmloyeePRIVACY_MIDDLE_NAME;
			private static int dEmloyeeSTATE_SPECIFIC_USE;
			private static int dEmloyeeOWNER_ID;
			private static int dEmloyeeTAX_COUNTY_CODE;
			private static int dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES;
			private static int dEmloyeeGLOBAL_WAGES;
			private static int dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES;
			private static int dEmloyeeBEGIN_END_COVERAGE_INDICATOR;
			private static int dEmloyeeFILLER_2;
			private static int dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAX;
			private static int dEmloyeeHWT_AMT;
			private static int dEmloyeeEXCESS_WAGES_2;
			private static int dEmloyeePLACE_TAX_COLLECTION;
			private static int dEmloyeePRIOR_QUARTER_TAX;
			private static int dEmloyeeFILLER_2009;
			private static int dEmloyeeDOC_TYPE;
			private static int dEmloyeeSTATE_UI_EMP_ACCT_NUMBER;
			private static int dEmloyeeFILLER_3;
			private static int dEmloyeeUNIT_DIV_LOCATION;
			private static int dEmloyeeLOCAL_OFFICE;
			private static int dEmloyeeFILLER_4;
			private static int dEmloyeeFILLER_33;
			private static int dEmloyeeFILLER_5;
			private static int dEmloyeeFILLER_6;
			private static int dEmloyeeFILLER_7;
			private static int dEmloyeeFILLER_8;
			private static int dEmloyeeFILLER_9;
			private static int dEmloyeeFILLER_12;
			private static int dEmloyeeREPORTING_QUARTER_AND_YEAR;
			private static int dEmloyeeFILLER_10;
			private static int dEmloyeeFILLER_11;
			private static int dEmloyeeOUT_COUNTY;


			private static FieldDefinition[] EmployeeFields;

			/// <summary>
			/// Position numbers for the "T" record; they run 0 to 30.
			/// </summary>
			private static int dTotalRECORD_IDENTIFIER;
			private static int dTotalTOTAL_NUMBER_OF_EMPLOYEES;
			private static int dTotalDOC_TYPE;
			private static int dTotalSTATE_UI_EMP_ACCT_NUMBER;

			private static int dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER;
			/// <summary>
			/// Despite lacking the dTotal prefix, these two and dSTATE_UI_AGENCY_ACCT_NUMBER below
			/// belong to the total record's sequence.
			/// </summary>
			private static int dEXCESS_WAGES;
			private static int dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES;
			private static int dFUTA_WAGES;
			private static int dTotalUITaxRateThisQuarter;
			private static int dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE;
			private static int dTotalPREVIOUS_QUARTERS_UNDERPAYMENT;
			private static int dTotalINTEREST;
			private static int dTotalPENALTY;
			private static int dTotalCREDIT_OVERPAYMENT;
			private static int dTotalCHECK_NUMBER;
			private static int dTotalFILLER_1;
			private static int dTotalFILLER_2;
			private static int dTotalFILLER_3;
			private static int dTotalTOTAL_PAYMENT_DUE;
			private static int dTotalFILERS_NAME;
			private static int dTotalEIP_TAX_METHOD_CODE;
			private static int dTotalFILLER_4;
			private static int dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER;
			private static int dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER;
			private static int dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER;
			private static int dTotalOFFICE_NUMBER;
			private static int dTotalREPORTING_QUARTER_AND_YEAR;
			private static int dTotalFILLER_5;
			private static int dTotalDOCUMENT_CONTROL_NUMBER;
			private static int dSTATE_UI_AGENCY_ACCT_NUMBER;
			private static int dTotalFILLER;
			
			private static FieldDefinition[] TotalFields;

			/// <summary>
			/// Position numbers for the "F" record; they run 0 to 12.
			/// </summary>
			private static int dFinalRECORD_IDENTIFIER;
			private static int dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE;
			private static int dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE;
			private static int dFinalDOC_TYPE;
			private static int dFinalFILLER_1;
			private static int dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE;
			private static int dFinalEXCESS_WAGES_IN_FILE;
			private static int dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE;
			private static int dFinalFILLER_2;
			private static int dFinalFILLER_3;
			private static int dFinalFILLER_4;
			private static int dFinalFILLER_5;
			private static int dFinalFILLER_6;

			private static FieldDefinition[] FinalFields;

			/// <summary>
			/// Ids 0 to 5 for the six record kinds in write order; WriteFields uses them to pick a
			/// layout from ReportRecords.
			/// </summary>
			private static int dTransmitterRecord;
			private static int dAuthorRecord;
			private static int dEmployerRecord;
			private static int dEmployeeRecord;
			private static int dTotalRecord;
			private static int dFinalRecord;
			private static RecordDefinition[] ReportRecords;

			/// <summary>
			/// Both are set at the end of the static constructor. The separator is empty, which
			/// matches Run writing nothing between records.
			/// </summary>
			private static string strRecordSeparator;
			private static FileDefinition fileSchema;

			/// <summary>
			/// Per-instance inputs captured by the constructor. A null record object makes that
			/// record's method fail after it has written its identifier; a null arrEmployee throws
			/// out of Run when the loop reads its Length.
			/// </summary>
			private StreamWriter outputFile = null;
			private TransmitterRecord transmitter = null;
			private AuthorizationRecord authorization = null;
			private EmployerRecord employer = null;
			private EmployeeRecord[] arrEmployee = null;
			private TotalRecord totalInfo = null;
			private FinalRecord finalInfo = null;
				
			/// <summary>
			/// Stores the references only, with no copying or validation, so changes the caller
			/// makes to these objects before Run show up in the output.
			/// </summary>
			public ICESA_Illinois(StreamWriter streamWriter, TransmitterRecord transmitterInfo, AuthorizationRecord authorizationInfo, 
					EmployerRecord employerInfo, EmployeeRecord[] arremployeesInfo, TotalRecord totalInfo, FinalRecord finalInfo):base()
			{
				outputFile = streamWriter;
			
				transmitter = transmitterInfo;
				authorization = authorizationInfo;
				employer = employerInfo;
				arrEmployee = arremployeesInfo;
				this.totalInfo = totalInfo;
				this.finalInfo = finalInfo;
			}

			/// <summary>
			/// Writes the six record kinds in fixed order and returns false at the first record
			/// method that fails, passing on that method's message. Anything already written stays
			/// in the writer, and the writer is neither flushed nor closed here. With an empty
			/// employee array no "S" records are written, and the "T" and "F" records still follow.
			/// </summary>
			public bool Run(out string strErrorMessage)
			{
				bool success = true;
				strErrorMessage = "";

				//Write transmitter record
				success = WriteTransmitter(outputFile, transmitter, out strErrorMessage);
				// Each later record is attempted only if everything before it succeeded, so a
				// failed transmitter record leaves only a partial "A" record in the writer.
				if(success)
				{
					//Write author record
					success = WriteAuthorization(outputFile, authorization, out strErrorMessage);
					if(success)
					{
						//Write employer record
						success = WriteEmployer(outputFile, employer, out strErrorMessage);
						if(success)
						{
							//Write the employees
							for(int cont=0; cont < arrEmployee.Length; cont++)
							{
								// Each employee gets its own record. A failure stops the loop, so
								// later employees, the total record and the final record are all
								// skipped.
								success = WriteEmployee(outputFile, arrEmployee[cont], out strErrorMessage);
								if(!success)
									break;
							}
							// The total and final records are reached only if every employee
							// record succeeded.
							if(success)
								success = WriteTotal(outputFile, totalInfo, out strErrorMessage);
							if(success)
							{
								success = WriteFinal(outputFile, finalInfo, out strErrorMessage);
							}							
						}
					}
				}
				return success;
			}

			/// <summary>
			/// Writes the 23 transmitter fields, whose widths add up to 276. The order of these
			/// calls, not the order of the table, fixes each field's character position, so a field
			/// moved in the table must be moved here too. Any exception is caught, leaves a partial
			/// record in the writer, and returns false with message 1.
			/// </summary>
			private bool WriteTransmitter(StreamWriter Output, TransmitterRecord transmitterInfo, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{					
					// The record identifier literal exactly fills its one-character field.
					WriteField(Output, TransmitterFields[dTransmitterRECORD_IDENTIFIER], "A");
					WriteField(Output, TransmitterFields[dTransmitterPAYMENT_YEAR], transmitterInfo.strYear);
					WriteField(Output, TransmitterFields[dTransmitterFEDERAL_EIN], transmitterInfo.strTransmitterFederalEIN);
					WriteField(Output, TransmitterFields[dTransmitterDOC_TYPE], ICESA_Illinois.StateUtaxCode);
					// An empty text field becomes a run of spaces as wide as the field, five here.
					WriteField(Output, TransmitterFields[dTransmitterFILLER_PARTIAL_PAYMENTS_CODE], "");
					WriteField(Output, TransmitterFields[dTransmitter_NAME], transmitterInfo.strTransmitterName);
					WriteField(Output, TransmitterFields[dTransmitter_STREET_ADDRESS], transmitterInfo.strTransmitterStreetAddress);
					WriteField(Output, TransmitterFields[dTransmitter_CITY], transmitterInfo.strTransmitterCity);
					WriteField(Output, TransmitterFields[dTransmitter_STATE], transmitterInfo.strTransmitterState);
					WriteField(Output, TransmitterFields[dTransmitterFILLER_UCFN], "");
					WriteField(Output, TransmitterFields[dTransmitterZIP_CODE], transmitterInfo.strTransmitterZipCode);					
					WriteField(Output, TransmitterFields[dTransmitterZIP_CODE_EXTENSION], transmitterInfo.strTransmitterZipCodeExtension);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PERSON_NAME], transmitterInfo.strTransmitterContact);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PHONE_NUMBER], transmitterInfo.strTransmitterContactTelephoneNumber);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PHONE_NUMBER_EXTENSION], transmitterInfo.strTransmitterContactTelephoneExtension);
					WriteField(Output, TransmitterFields[dTransmitterTAX_PROFESSIONAL_ID_NUMBER], transmitterInfo.strAuthorizationNumber);
					// Written blank, as a single space in its one-character field.
					WriteField(Output, TransmitterFields[dTransmitterTAX_PROFESSIONAL_TYPE_CODE_PIN_OR_EIP_TAX_METHOD_CODE], "");
					WriteField(Output, TransmitterFields[dTransmitterFILLER_6], "");
					WriteField(Output, TransmitterFields[dTransmitterFILLER_7], "");
					WriteField(Output, TransmitterFields[dTransmitterFILLER_8], "");
					WriteField(Output, TransmitterFields[dTransmitterFILLER_9], "");
					// Copied as eight characters of text, at characters 243 to 250 of this record.
					WriteField(Output, TransmitterFields[dTransmitterMEDIA_CREATION_DATE], transmitterInfo.strMediaCreationDate);					
					// The last field, 26 spaces wide, brings the record to 276 characters.
					WriteField(Output, TransmitterFields[dTransmitterFILLER_10], "");					
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage1;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 21 authorization fields, whose widths add up to 276; failures return
			/// false with message 2.
			/// </summary>
			private bool WriteAuthorization(StreamWriter Output, AuthorizationRecord authorNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, AuthorizationFields[dAuthorRECORD_IDENTIFIER], "B");
					WriteField(Output, AuthorizationFields[dAuthorPAYMENT_YEAR], authorNFO.strPaymentYear);
					WriteField(Output, AuthorizationFields[dAuthorFEDERAL_EIN], authorNFO.strTransmitterFederalEIN);
					// strComputer fills the eight-character identification number field.
					WriteField(Output, AuthorizationFields[dAuthorIDENTIFICATION_NUMBER], authorNFO.strComputer);
					WriteField(Output, AuthorizationFields[dAuthorPIN_METHOD_CODE], "");
					WriteField(Output, AuthorizationFields[dAuthorDUE_DATE], "");
					WriteField(Output, AuthorizationFields[dAuthorEIP_TAX_METHOD_CODE], "");
					WriteField(Output, AuthorizationFields[dAuthorRECORD_CODE], authorNFO.strRecordingCode);
					WriteField(Output, AuthorizationFields[dAuthorPAYMENT_DATE], "");
					WriteField(Output, AuthorizationFields[dAuthordPAYER_NAME_CONTROL], "");
					// The same four-character code is written as in the transmitter record.
					WriteField(Output, AuthorizationFields[dAuthorDOC_TYPE], ICESA_Illinois.StateUtaxCode);
					// The widest field in this record: an empty string becomes 108 spaces.
					WriteField(Output, AuthorizationFields[dAuthordBranch_Of], "");
					WriteField(Output, AuthorizationFields[dAuthordNAME], authorNFO.strOrganizationName);
					WriteField(Output, AuthorizationFields[dAuthordUSER_INFO_STREET_ADDRESS], authorNFO.strStreetAddress);
					WriteField(Output, AuthorizationFields[dAuthordCITY], authorNFO.strCity);
					WriteField(Output, AuthorizationFields[dAuthordSTATE], authorNFO.strState);
					WriteField(Output, AuthorizationFields[dAuthordFILLER_1], "");
					WriteField(Output, AuthorizationFields[dAuthordZIP_CODE], authorNFO.strZipCode);					
					WriteField(Output, AuthorizationFields[dAuthordZIP_CODE_EXTENSION], authorNFO.strZipCodeExtension);
					// Only this layout writes strFilingType, into two characters just ahead of the
					// 12-space closing filler.
					WriteField(Output, AuthorizationFields[dAuthordFILING_TYPE_CODE], authorNFO.strFilingType);
					WriteField(Output, AuthorizationFields[dAuthordFILLER_2], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage2;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;			
			}

			/// <summary>
			/// Writes the 33 employer fields, whose widths add up to 276; failures return false
			/// with message 3.
			/// </summary>
			private bool WriteEmployer(StreamWriter Output, EmployerRecord employerNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, EmployerFields[dEmpRECORD_IDENTIFIER], "E");
					WriteField(Output, EmployerFields[dEmpPAYMENT_YEAR], employerNFO.strPaymentYear);
					WriteField(Output, EmployerFields[dEmpEMPLOYR_FEDERAL_EIN], employerNFO.strFederalEIN);					
					// Written blank as nine spaces; the record's strStateIdentifier goes to the
					// agency field further on.
					WriteField(Output, EmployerFields[dEmpSTATE_IDENTIFICATION_NUMBER], "");
					WriteField(Output, EmployerFields[dEmpEMPLOYER_NAME], employerNFO.strEmployerName);
					WriteField(Output, EmployerFields[dEmpEMPLOYER_STREET_ADDRESS], employerNFO.strEmployerStreetAddress);
					WriteField(Output, EmployerFields[dEmpEMPLOYER_CITY], employerNFO.strEmployerCity);
					WriteField(Output, EmployerFields[dEmpEMPLOYER_STATE], employerNFO.strEmployerState);
					WriteField(Output, EmployerFields[dEmpFILLER_CT_PHONE], "");
					// The extension comes before the ZIP code in this record; swapping these two
					// calls would change the layout.
					WriteField(Output, EmployerFields[dEmpEMPLOYER_ZIP_CODE_EXT], employerNFO.strZipCodeExtension);
					WriteField(Output, EmployerFields[dEmpEMPLOYER_ZIP_CODE], employerNFO.strZipCode);
					WriteField(Output, EmployerFields[dEmpFILLER_CT_ADDR], "");
					WriteField(Output, EmployerFields[dEmpFILLER_CT_NAME], "");
					WriteField(Output, EmployerFields[dEmpFILLER_CT_PHONE_EXT], "");
					WriteField(Output, EmployerFields[dEmpFILLER_CT_INTL], "");					
					WriteField(Output, EmployerFields[dEmpDOC_TYPE], ICESA_Illinois.StateUtaxCode);					
					// strStateIdentifier fills the two-character agency field.
					WriteField(Output, EmployerFields[dEmpSTATE_ID_AGCY_NUMBER], employerNFO.strStateIdentifier);					
					// Seven characters in this layout; a longer account number keeps its first
					// seven characters.
					WriteField(Output, EmployerFields[dEmpSTATE_UI_EMP_ACCT_NUMBER], employerNFO.strStateUIEmployerAccountNumber);
					WriteField(Output, EmployerFields[dEmpUITC_CODE], "");
					// The reporting period fills two characters and the no-workers flag below it
					// one.
					WriteField(Output, EmployerFields[dEmpINDIANA_REPORTING_PERIOD], employerNFO.strReportingPeriod);
					WriteField(Output, EmployerFields[dEmpNO_WORKERS_NO_WAGES], employerNFO.strNoWorkersNoWages);
					// strTaxTypeCode is written into this one-character field.
					WriteField(Output, EmployerFields[dEmpPARTIALLY_EXEMPT_FEIN_INDICATOR], employerNFO.strTaxTypeCode);
					WriteField(Output, EmployerFields[dEmpPARTIALLY_EXEMPT_UI_EMP_ACCT_NUMBER], "");
					WriteField(Output, EmployerFields[dEmpINITIAL_CONTRIBUTION_RATE], "");
					WriteField(Output, EmployerFields[dEmpINITIAL_PAYMENT_YEAR], "");					
					// An empty string becomes 46 spaces here.
					WriteField(Output, EmployerFields[dEmpFILLER_10], "");
					WriteField(Output, EmployerFields[dEmpWITHDRAWN_FLAG], "");
					WriteField(Output, EmployerFields[dEmpFILLER_11], "");
					WriteField(Output, EmployerFields[dEmpFILLER_13], "");
					WriteField(Output, EmployerFields[dEmpFILLER_14], "");
					// The report type fills one character and the report number two, before the
					// 7-space closing filler.
					WriteField(Output, EmployerFields[dEmpREPORT_TYPE], employerNFO.strReportType);
					WriteField(Output, EmployerFields[dEmpREPORT_NUMBER], employerNFO.strReportNumber);
					WriteField(Output, EmployerFields[dEmpFILLER_12], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage3;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 36 fields of one employee, whose widths add up to 276; failures return
			/// false with message 4. Several fields passed an empty string are defined as Double,
			/// so they come out as zeros, not spaces.
			/// </summary>
			private bool WriteEmployee(StreamWriter Output, EmployeeRecord employeeNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, EmployeeFields[dEmloyeeRECORD_IDENTIFIER], "S");
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER], employeeNFO.strSocialSecurityNumber);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_LAST_NAME], employeeNFO.strEmployeeLastName);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_FIRST_NAME], employeeNFO.strEmployeeFirstName);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_MIDDLE_NAME], employeeNFO.strEmployeeMiddleInitial);					
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_SPECIFIC_USE], employeeNFO.strStateCode);
					WriteField(Output, EmployeeFields[dEmloyeeOWNER_ID], "");
					// Defined as Double with width 14, so the empty string is written as fourteen
					// zeros.
					WriteField(Output, EmployeeFields[dEmloyeeTAX_COUNTY_CODE], "");
					// The only wage member this layout reads; it becomes 14 digits of cents.
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES], employeeNFO.strStateQuarterlyUnemploymentInsuranceTotalWages);
					WriteField(Output, EmployeeFields[dEmloyeeGLOBAL_WAGES], "");
					// The taxable-wages field is written from an empty string, so it is fourteen
					// zeros whatever strStateQuarterlyUnemploymentInsuranceTaxableWages holds.
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES], "");
					// Double fields of widths 15 and 9, so these two write 15 and 9 zeros.
					WriteField(Output, EmployeeFields[dEmloyeeBEGIN_END_COVERAGE_INDICATOR], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_2], "");
					// These three are text fields, so they are written as spaces (2, 3 and 8).
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAX], "");
					WriteField(Output, EmployeeFields[dEmloyeeHWT_AMT], "");
					WriteField(Output, EmployeeFields[dEmloyeeEXCESS_WAGES_2], "");
					WriteField(Output, EmployeeFields[dEmloyeeDOC_TYPE], ICESA_Illinois.StateUtaxCode);
					// Seven characters of account number.
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_UI_EMP_ACCT_NUMBER], employeeNFO.strStateUnemploymentInsuranceAccountNumber);
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_3], "");
					// Three characters, taken from strUnitDivisionLocation_PlantCode.
					WriteField(Output, EmployeeFields[dEmloyeeUNIT_DIV_LOCATION], employeeNFO.strUnitDivisionLocation_PlantCode);
					WriteField(Output, EmployeeFields[dEmloyeeLOCAL_OFFICE], "");
					// Both are Double fields of width 14, so each is written as fourteen zeros.
					WriteField(Output, EmployeeFields[dEmloyeePLACE_TAX_COLLECTION], "");
					WriteField(Output, EmployeeFields[dEmloyeePRIOR_QUARTER_TAX], "");
					// Eight one-character text fields follow this two-space filler, each written
					// as a single space.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_2009], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_4], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_33], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_5], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_6], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_7], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_8], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_9], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_12], "");
					// Six text characters, close to the end of the record.
					WriteField(Output, EmployeeFields[dEmloyeeREPORTING_QUARTER_AND_YEAR], employeeNFO.strReportingQuarterAndYear);
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_10], "");					
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_11], "");					
					// The final 44 spaces complete the 276-character record.
					WriteField(Output, EmployeeFields[dEmloyeeOUT_COUNTY], "");					
					
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage4;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 31 total fields, whose widths add up to 276; failures return false with
			/// message 5. Money fields become cents, counts become zero-padded integers, and blank
			/// Double fields become zeros.
			/// </summary>
			private bool WriteTotal(StreamWriter Output, TotalRecord totalNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, TotalFields[dTotalRECORD_IDENTIFIER], "T");
					// Seven zero-padded digits; a count that does not parse as an int fails the
					// record.
					WriteField(Output, TotalFields[dTotalTOTAL_NUMBER_OF_EMPLOYEES], totalNFO.strTotalNumberOfEmployees);					
					WriteField(Output, TotalFields[dTotalDOC_TYPE], ICESA_Illinois.StateUtaxCode);					
					// Defined as Double with width 14, so it is written as zeros; the employer's
					// account number goes into the seven-character text field near the end
					// instead.
					WriteField(Output, TotalFields[dTotalSTATE_UI_EMP_ACCT_NUMBER], "");					

					// The total, excess and taxable wages for the employer, each written as 14
					// digits of cents.
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER], totalNFO.strStateQuarterlyUnemploymentInsuranceTotalWagesForEmployer);
					WriteField(Output, TotalFields[dEXCESS_WAGES], totalNFO.strStateQuarterlyUnemploymentExcessWagesForEmployer);
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES], totalNFO.strStateQuarterlyUnemploymentInsuranceTaxableWagesForEmployer);					
					// A blank Double field of width 13, written as thirteen zeros.
					WriteField(Output, TotalFields[dFUTA_WAGES], "");
					// Six characters copied as text, not converted to cents.
					WriteField(Output, TotalFields[dTotalUITaxRateThisQuarter], totalNFO.strUITaxRateThisQuarter);
					// The contribution due gets 13 digits of cents, followed by four 11-digit
					// cents fields for underpayment, interest, penalty and credit.
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE], totalNFO.strStateQuarterlyContributionDue);							
					WriteField(Output, TotalFields[dTotalPREVIOUS_QUARTERS_UNDERPAYMENT], totalNFO.strPreviousQuartersUnderpayment);
					WriteField(Output, TotalFields[dTotalINTEREST], totalNFO.strInterest);
					WriteField(Output, TotalFields[dTotalPENALTY], totalNFO.strPenalty);
					WriteField(Output, TotalFields[dTotalCREDIT_OVERPAYMENT], totalNFO.strCredit_Overpayment);
					// A four-space text field, then Double, text and Double fillers of widths 11,
					// 4 and 11 (zeros, spaces, zeros).
					WriteField(Output, TotalFields[dTotalCHECK_NUMBER], "");
					WriteField(Output, TotalFields[dTotalFILLER_1], "");
					WriteField(Output, TotalFields[dTotalFILLER_2], "");
					WriteField(Output, TotalFields[dTotalFILLER_3], "");
					// Eleven digits of cents.
					WriteField(Output, TotalFields[dTotalTOTAL_PAYMENT_DUE], totalNFO.strTotalPaymentDue);

					// All three are Double fields (widths 13, 14, 14), so they are written as
					// zeros.
					WriteField(Output, TotalFields[dTotalFILERS_NAME], "");
					WriteField(Output, TotalFields[dTotalEIP_TAX_METHOD_CODE], "");
					WriteField(Output, TotalFields[dTotalFILLER_4], "");
					// Seven zero-padded digits per month.
					WriteField(Output, TotalFields[dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth1EmploymentForEmployer);
					WriteField(Output, TotalFields[dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth2EmploymentForEmployer);
					WriteField(Output, TotalFields[dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth3EmploymentForEmployer);
					// Three spaces for the office number.
					WriteField(Output, TotalFields[dTotalOFFICE_NUMBER], "");					
					WriteField(Output, TotalFields[dTotalREPORTING_QUARTER_AND_YEAR], totalNFO.strReportingQuarterAndYear);
					WriteField(Output, TotalFields[dTotalFILLER_5], "");
					// Parsed with Convert.ToInt32 and written as ten zero-padded digits.
					WriteField(Output, TotalFields[dTotalDOCUMENT_CONTROL_NUMBER], totalNFO.strDocumentControlNumber);					
					// Seven characters of account number, followed by a two-space filler that ends
					// the record.
					WriteField(Output, TotalFields[dSTATE_UI_AGENCY_ACCT_NUMBER], totalNFO.strStateUnemploymentInsuranceAccountNumber);
					WriteField(Output, TotalFields[dTotalFILLER], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage5;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 13 final-record fields, whose widths add up to 276; failures return false
			/// with message 6.
			/// </summary>
			private bool WriteFinal(StreamWriter Output, FinalRecord finalNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, FinalFields[dFinalRECORD_IDENTIFIER], "F");
					// The employee and employer counts get ten zero-padded digits each.
					WriteField(Output, FinalFields[dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE], finalNFO.strTotalNumberOfEmployeesInFile);					
					WriteField(Output, FinalFields[dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE], finalNFO.strTotalNumberOfEmployersInFile);
					WriteField(Output, FinalFields[dFinalDOC_TYPE], ICESA_Illinois.StateUtaxCode);
					// A blank Double field of width 15, written as fifteen zeros.
					WriteField(Output, FinalFields[dFinalFILLER_1], "");
					// The total, excess and taxable wages for the file, each written as 15 digits
					// of cents.
					WriteField(Output, FinalFields[dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE], finalNFO.strQuarterlyStateUITotalWagesInFile);
					WriteField(Output, FinalFields[dFinalEXCESS_WAGES_IN_FILE], finalNFO.strQuarterlyStateUIExcessWagesInFile);
					WriteField(Output, FinalFields[dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE], finalNFO.strQuarterlyStateUITaxableWagesInFile);
					// Another 15-zero Double filler, followed by three eight-space text fillers.
					WriteField(Output, FinalFields[dFinalFILLER_2], "");
					WriteField(Output, FinalFields[dFinalFILLER_3], "");
					WriteField(Output, FinalFields[dFinalFILLER_4], "");
					WriteField(Output, FinalFields[dFinalFILLER_5], "");
					// The closing 152 spaces bring the record to 276 characters.
					WriteField(Output, FinalFields[dFinalFILLER_6], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage6;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes an arbitrary list of fields for one record id, looked up in ReportRecords
			/// through FindRecord and FindField rather than by direct index. Fields go out in the
			/// order given, each fitted to its definition. An unknown record id writes nothing and
			/// returns false with an empty message; only exceptions fill strErrorMessage.
			/// </summary>
			internal bool WriteFields(int nRecordId, FieldStructure[] arrFields, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					RecordDefinition record = FindRecord(nRecordId, ReportRecords);
					if(record != null)
					{
						for(int cont=0; cont < arrFields.Length; cont++)
						{
							// Resolves each FieldStructure id within the chosen record's own field
							// list, so the same id means different fields for different records.
							FieldDefinition field = FindField(arrFields[cont].Id, record.Fields);
							if(field != null)
							{
								WriteField(outputFile, field, arrFields[cont].Value);
							}
							else
							{
								// Marks the result as failed but keeps going, so the remaining
								// fields are still written and the output can be an incomplete
								// record.
								success = false;
							}
						}
					}
					else
					{
						success = false;
					}
				}
				catch(Exception CError)
				{
					// The message is the exception's own text, with no numbered prefix, unlike the
					// record methods.
					strErrorMessage = CError.Message;
					success = false;
				}
				return success;
			}

			/// <summary>
			/// Runs once, before the first instance is created or any static member is used, and
			/// builds every table the instance methods read. Each block resets cont to 0 and
			/// assigns position numbers by post-increment. The array that follows each block must
			/// list its fields in exactly that sequence, because the writers index it by those
			/// numbers.
			/// </summary>
			static ICESA_Illinois()
			{
				//
				// Transmitter record
				//
				int cont=0;
				// Post-increment: this field gets 0 and cont becomes 1. After the block's last
				// line, cont equals the field count, which is 23 here.
				dTransmitterRECORD_IDENTIFIER = cont ++;
				dTransmitterPAYMENT_YEAR = cont ++;
				dTransmitterFEDERAL_EIN = cont ++;
				dTransmitterDOC_TYPE = cont ++;
				dTransmitterFILLER_PARTIAL_PAYMENTS_CODE = cont ++;
				dTransmitter_NAME = cont ++;
				dTransmitter_STREET_ADDRESS = cont ++;
				dTransmitter_CITY = cont ++;
				dTransmitter_STATE = cont ++;
				dTransmitterFILLER_UCFN = cont ++;
				dTransmitterZIP_CODE = cont ++;
				dTransmitterZIP_CODE_EXTENSION = cont ++;
				dTransmitterCONTACT_PERSON_NAME = cont ++;
				dTransmitterCONTACT_PHONE_NUMBER = cont ++;
				dTransmitterCONTACT_PHONE_NUMBER_EXTENSION = cont ++;
				dTransmitterTAX_PROFESSIONAL_ID_NUMBER = cont ++;
				dTransmitterTAX_PROFESSIONAL_TYPE_CODE_PIN_OR_EIP_TAX_METHOD_CODE = cont ++;
				dTransmitterFILLER_6 = cont ++;
				dTransmitterFILLER_7 = cont ++;
				dTransmitterFILLER_8 = cont ++;
				dTransmitterFILLER_9 = cont ++;
				dTransmitterMEDIA_CREATION_DATE = cont ++;
				dTransmitterFILLER_10 = cont ++;
				
				
				// The widths 1+4+9+4+5+50+40+25+2+13+5+5+30+10+4+6+1+5+1+9+13+8+26 add up to 276,
				// the length declared for this record below; every field is text.
				TransmitterFields = new FieldDefinition[]
						{
							//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
							new FieldDefinition(dTransmitterRECORD_IDENTIFIER,		FieldKind.Text,			1,										true,		false),
							new FieldDefinition(dTransmitterPAYMENT_YEAR,				FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dTransmitterFEDERAL_EIN,				FieldKind.Text,			9,										true,		false),
							new FieldDefinition(dTransmitterDOC_TYPE,					FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dTransmitterFILLER_PARTIAL_PAYMENTS_CODE,FieldKind.Text,		5,										false,		false),
							new FieldDefinition(dTransmitter_NAME,					FieldKind.Text,			50,										true,		false),
							new FieldDefinition(dTransmitter_STREET_ADDRESS,			FieldKind.Text,			40,										true,		false),
							new FieldDefinition(dTransmitter_CITY,					FieldKind.Text,			25,										true,		false),
							new FieldDefinition(dTransmitter_STATE,					FieldKind.Text,			2,										true,		false),
							new FieldDefinition(dTransmitterFILLER_UCFN,				FieldKind.Text,			13,										false,		false),
							new FieldDefinition(dTransmitterZIP_CODE,					FieldKind.Text,			5,										true,		false),
							new FieldDefinition(dTransmitterZIP_CODE_EXTENSION,		FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dTransmitterCONTACT_PERSON_NAME,		FieldKind.Text,			30,										true,		false),
							new FieldDefinition(dTransmitterCONTACT_PHONE_NUMBER,		FieldKind.Text,			10,										true,		false),
							new FieldDefinition(dTransmitterCONTACT_PHONE_NUMBER_EXTENSION,	FieldKind.Text,		4,										false,		false),
							new FieldDefinition(dTransmitterTAX_PROFESSIONAL_ID_NUMBER,FieldKind.Text,		6,										false,		false),
							new FieldDefinition(dTransmitterTAX_PROFESSIONAL_TYPE_CODE_PIN_OR_EIP_TAX_METHOD_CODE,FieldKind.Text, 1,	false,		false),
							new FieldDefinition(dTransmitterFILLER_6,					FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dTransmitterFILLER_7,					FieldKind.Text,			1,										false,		false),
							new FieldDefinition(dTransmitterFILLER_8,					FieldKind.Text,			9,										false,		false),
							new FieldDefinition(dTransmitterFILLER_9,					FieldKind.Text,			13,										false,		false),
							new FieldDefinition(dTransmitterMEDIA_CREATION_DATE,		FieldKind.Text,			8,										true,		false),
							new FieldDefinition(dTransmitterFILLER_10,				FieldKind.Text,			26,											false,		false)
						};
				//
				//Author record
				//
				
				cont = 0;
				// Twenty-one positions, 0 to 20.
				dAuthorRECORD_IDENTIFIER = cont ++;
				dAuthorPAYMENT_YEAR = cont ++;
				dAuthorFEDERAL_EIN = cont ++;
				dAuthorIDENTIFICATION_NUMBER = cont ++;
				dAuthorPIN_METHOD_CODE = cont ++;
				dAuthorDUE_DATE = cont ++;
				dAuthorEIP_TAX_METHOD_CODE = cont ++;
				dAuthorRECORD_CODE = cont ++;				
				dAuthorPAYMENT_DATE = cont ++;
				dAuthordPAYER_NAME_CONTROL = cont ++;
				dAuthorDOC_TYPE = cont ++;
				dAuthordBranch_Of = cont ++;
				dAuthordNAME = cont ++;
				dAuthordUSER_INFO_STREET_ADDRESS = cont ++;
				dAuthordCITY = cont ++;
				dAuthordSTATE = cont ++;
				dAuthordFILLER_1 = cont ++;
				dAuthordZIP_CODE = cont ++;
				dAuthordZIP_CODE_EXTENSION = cont ++;
				dAuthordFILING_TYPE_CODE = cont ++;
				dAuthordFILLER_2 = cont ++;

				// The widths add up to 276; the 108-character field accounts for the largest
				// share.
				AuthorizationFields = new FieldDefinition[]
						{
							//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
							new FieldDefinition(dAuthorRECORD_IDENTIFIER,				FieldKind.Text,			1,										true,		false),
							new FieldDefinition(dAuthorPAYMENT_YEAR,					FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dAuthorFEDERAL_EIN,					FieldKind.Text,			9,										true,		false),
							new FieldDefinition(dAuthorIDENTIFICATION_NUMBER,			FieldKind.Text,			8,										false,		false),
							new FieldDefinition(dAuthorPIN_METHOD_CODE,				FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorDUE_DATE,						FieldKind.Text,			1,										false,		false),
							new FieldDefinition(dAuthorEIP_TAX_METHOD_CODE,			FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorRECORD_CODE,					FieldKind.Text,			3,										true,		false),
							new FieldDefinition(dAuthorPAYMENT_DATE,					FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthordPAYER_NAME_CONTROL,			FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorDOC_TYPE,						FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dAuthordBranch_Of,					FieldKind.Text,			108,									false,		false),
							new FieldDefinition(dAuthordNAME,							FieldKind.Text,			44,										true,		false),
							new FieldDefinition(dAuthordUSER_INFO_STREET_ADDRESS,		FieldKind.Text,			35,										true,		false),
							new FieldDefinition(dAuthordCITY,							FieldKind.Text,			20,										true,		false),
							new FieldDefinition(dAuthordSTATE,						FieldKind.Text,			2,										true,		false),
							new FieldDefinition(dAuthordFILLER_1,						FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dAuthordZIP_CODE,						FieldKind.Text,			5,										true,		false),
							new FieldDefinition(dAuthordZIP_CODE_EXTENSION,			FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dAuthordFILING_TYPE_CODE,				FieldKind.Text,			2,										true,		false),
							new FieldDefinition(dAuthordFILLER_2,						FieldKind.Text,			12,										false,		false)
						};

				//
				// Employer record
				//
				
				cont = 0;
				// Thirty-three positions, 0 to 32.
				dEmpRECORD_IDENTIFIER = cont ++;
				dEmpPAYMENT_YEAR = cont ++;
				dEmpEMPLOYR_FEDERAL_EIN = cont ++;
				dEmpSTATE_IDENTIFICATION_NUMBER = cont ++;
				dEmpEMPLOYER_NAME = cont ++;
				dEmpEMPLOYER_STREET_ADDRESS = cont ++;
				dEmpEMPLOYER_CITY = cont ++;
				dEmpEMPLOYER_STATE = cont ++;
				dEmpFILLER_CT_PHONE = cont ++;
				dEmpEMPLOYER_ZIP_CODE_EXT = cont ++;
				dEmpEMPLOYER_ZIP_CODE = cont ++;
				dEmpFILLER_CT_ADDR = cont ++;
				dEmpFILLER_CT_NAME = cont ++;
				dEmpFILLER_CT_PHONE_EXT = cont ++;
				dEmpFILLER_CT_INTL = cont ++;
				dEmpDOC_TYPE = cont ++;
				dEmpSTATE_ID_AGCY_NUMBER = cont ++;

				dEmpSTATE_UI_EMP_ACCT_NUMBER = cont ++;
				dEmpUITC_CODE = cont ++;
				dEmpINDIANA_REPORTING_PERIOD = cont ++;
				dEmpNO_WORKERS_NO_WAGES = cont ++;
				dEmpPARTIALLY_EXEMPT_FEIN_INDICATOR = cont ++;
				dEmpPARTIALLY_EXEMPT_UI_EMP_ACCT_NUMBER = cont ++;
				dEmpINITIAL_CONTRIBUTION_RATE = cont ++;
				dEmpINITIAL_PAYMENT_YEAR = cont ++;				
				dEmpFILLER_10 = cont ++;
				dEmpWITHDRAWN_FLAG = cont ++;
				dEmpFILLER_11 = cont ++;
				dEmpFILLER_13 = cont ++;
				dEmpFILLER_14 = cont ++;
				dEmpREPORT_TYPE = cont ++;
				dEmpREPORT_NUMBER = cont ++;
				dEmpFILLER_12 = cont ++;

				// The widths add up to 276: the first 17 fields total 172, the next 9 total 82,
				// and the last 7 total 22; every field is text.
				EmployerFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dEmpRECORD_IDENTIFIER,				FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmpPAYMENT_YEAR,						FieldKind.Text,			4,										true,		false),
					new FieldDefinition(dEmpEMPLOYR_FEDERAL_EIN,				FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmpSTATE_IDENTIFICATION_NUMBER,		FieldKind.Text,			9,										false,		false),
					new FieldDefinition(dEmpEMPLOYER_NAME,					FieldKind.Text,			50,										true,		false),
					new FieldDefinition(dEmpEMPLOYER_STREET_ADDRESS,			FieldKind.Text,			40,										true,		false),
					new FieldDefinition(dEmpEMPLOYER_CITY,					FieldKind.Text,			25,										true,		false),
					new FieldDefinition(dEmpEMPLOYER_STATE,					FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmpFILLER_CT_PHONE,					FieldKind.Text,			8,										false,		false),
					new FieldDefinition(dEmpEMPLOYER_ZIP_CODE_EXT,			FieldKind.Text,			5,										false,		false),
					new FieldDefinition(dEmpEMPLOYER_ZIP_CODE,				FieldKind.Text,			5,										true,		false),
					new FieldDefinition(dEmpFILLER_CT_ADDR,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpFILLER_CT_NAME,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpFILLER_CT_PHONE_EXT,				FieldKind.Text,			2,										false,		false),
					new FieldDefinition(dEmpFILLER_CT_INTL,					FieldKind.Text,			4,										false,		false),
					new FieldDefinition(dEmpDOC_TYPE,							FieldKind.Text,			4,										true,		false),
					new FieldDefinition(dEmpSTATE_ID_AGCY_NUMBER,				FieldKind.Text,			2,										true,		false),
					
					new FieldDefinition(dEmpSTATE_UI_EMP_ACCT_NUMBER,			FieldKind.Text,			7,										true,		false),
					new FieldDefinition(dEmpUITC_CODE,						FieldKind.Text,			8,										false,		false),
					new FieldDefinition(dEmpINDIANA_REPORTING_PERIOD,			FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmpNO_WORKERS_NO_WAGES,				FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmpPARTIALLY_EXEMPT_FEIN_INDICATOR,	FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmpPARTIALLY_EXEMPT_UI_EMP_ACCT_NUMBER,FieldKind.Text,		5,										false,		false),
					new FieldDefinition(dEmpINITIAL_CONTRIBUTION_RATE,		FieldKind.Text,			7,										false,		false),
					new FieldDefinition(dEmpINITIAL_PAYMENT_YEAR,				FieldKind.Text,			5,										false,		false),
					new FieldDefinition(dEmpFILLER_10,						FieldKind.Text,			46,										false,		false),

					new FieldDefinition(dEmpWITHDRAWN_FLAG,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpFILLER_11,						FieldKind.Text,			1,										false,		false),					
					new FieldDefinition(dEmpFILLER_13,						FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpFILLER_14,						FieldKind.Text,			9,										false,		false),
					new FieldDefinition(dEmpREPORT_TYPE,						FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpREPORT_NUMBER,					FieldKind.Text,			2,										false,		false),
					new FieldDefinition(dEmpFILLER_12,						FieldKind.Text,			7,									false,		false)
				};
				
				//
				//  Employee record
				//
				cont = 0;
				// Thirty-six positions, 0 to 35. The PLACE_TAX_COLLECTION and PRIOR_QUARTER_TAX
				// lines come after LOCAL_OFFICE here, and the table and WriteEmployee follow this
				// same order.
				dEmloyeeRECORD_IDENTIFIER = cont ++;
				dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER = cont ++;
				dEmloyeePRIVACY_LAST_NAME = cont ++;
				dEmloyeePRIVACY_FIRST_NAME = cont ++;
				dEmloyeePRIVACY_MIDDLE_NAME = cont ++;
				dEmloyeeSTATE_SPECIFIC_USE = cont ++;
				dEmloyeeOWNER_ID = cont ++;
				dEmloyeeTAX_COUNTY_CODE = cont ++;


				dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES = cont ++;
				dEmloyeeGLOBAL_WAGES = cont ++;
				dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES = cont ++;
				dEmloyeeBEGIN_END_COVERAGE_INDICATOR = cont ++;
				dEmloyeeFILLER_2 = cont ++;
				dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAX = cont ++;
				dEmloyeeHWT_AMT = cont ++;
				dEmloyeeEXCESS_WAGES_2 = cont ++;
				dEmloyeeDOC_TYPE = cont ++;
				dEmloyeeSTATE_UI_EMP_ACCT_NUMBER = cont ++;
				dEmloyeeFILLER_3 = cont ++;
				dEmloyeeUNIT_DIV_LOCATION = cont ++;
				dEmloyeeLOCAL_OFFICE = cont ++;
				dEmloyeePLACE_TAX_COLLECTION = cont ++;
				dEmloyeePRIOR_QUARTER_TAX = cont ++;
				dEmloyeeFILLER_2009 = cont ++;
				dEmloyeeFILLER_4 = cont ++;
				dEmloyeeFILLER_33 = cont ++;
				dEmloyeeFILLER_5 = cont ++;
				dEmloyeeFILLER_6 = cont ++;
				dEmloyeeFILLER_7 = cont ++;
				dEmloyeeFILLER_8 = cont ++;
				dEmloyeeFILLER_9 = cont ++;
				dEmloyeeFILLER_12 = cont ++;
				dEmloyeeREPORTING_QUARTER_AND_YEAR = cont ++;
				dEmloyeeFILLER_10 = cont ++;
				dEmloyeeFILLER_11 = cont ++;
				dEmloyeeOUT_COUNTY = cont ++;

				// The widths add up to 276: 63, then 83, then 60 across the groups, plus eight
				// one-character fillers and 62 for the last four fields. Mixed Double and Text
				// kinds decide whether a blank becomes zeros or spaces.
				EmployeeFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dEmloyeeRECORD_IDENTIFIER,					FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER,		FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_LAST_NAME,					FieldKind.Text,			20,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_FIRST_NAME,					FieldKind.Text,			12,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_MIDDLE_NAME,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeSTATE_SPECIFIC_USE,					FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmloyeeOWNER_ID,								FieldKind.Text,			4,										false,		false),
					new FieldDefinition(dEmloyeeTAX_COUNTY_CODE,						FieldKind.Double,		14,										false,		false),

					new FieldDefinition(dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES,FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dEmloyeeGLOBAL_WAGES,							FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES,FieldKind.Double,14,										false,		false),
					new FieldDefinition(dEmloyeeBEGIN_END_COVERAGE_INDICATOR,			FieldKind.Double,		15,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_2,								FieldKind.Double,		9,										false,		false),
					new FieldDefinition(dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAX,FieldKind.Text,	2,										false,		false),
					new FieldDefinition(dEmloyeeHWT_AMT,								FieldKind.Text,			3,										false,		false),
					new FieldDefinition(dEmloyeeEXCESS_WAGES_2,						FieldKind.Text,			8,										false,		false),
					new FieldDefinition(dEmloyeeDOC_TYPE,								FieldKind.Text,			4,										true,		false),

					new FieldDefinition(dEmloyeeSTATE_UI_EMP_ACCT_NUMBER,				FieldKind.Text,			7,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_3,								FieldKind.Text,			8,										false,		false),
					new FieldDefinition(dEmloyeeUNIT_DIV_LOCATION,					FieldKind.Text,			3,										false,		false),
					new FieldDefinition(dEmloyeeLOCAL_OFFICE,							FieldKind.Text,			12,										false,		false),
					new FieldDefinition(dEmloyeePLACE_TAX_COLLECTION,					FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dEmloyeePRIOR_QUARTER_TAX,					FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_2009,							FieldKind.Text,			2,										false,		false),

					new FieldDefinition(dEmloyeeFILLER_4,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_33,							FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_5,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_6,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_7,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_8,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_9,								FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_12,							FieldKind.Text,			1,										false,		false),

					new FieldDefinition(dEmloyeeREPORTING_QUARTER_AND_YEAR,			FieldKind.Text,			6,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_10,							FieldKind.Text,			6,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_11,							FieldKind.Text,			6,										false,		false),
					new FieldDefinition(dEmloyeeOUT_COUNTY,							FieldKind.Text,			44,										false,		false),					
				};

				//
				// Total record
				//
				cont = 0;
				// Thirty-one positions, 0 to 30.
				dTotalRECORD_IDENTIFIER = cont ++;
				dTotalTOTAL_NUMBER_OF_EMPLOYEES = cont ++;
				dTotalDOC_TYPE = cont ++;
				dTotalSTATE_UI_EMP_ACCT_NUMBER = cont ++;

				dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER = cont ++;
				dEXCESS_WAGES = cont ++;
				dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES = cont ++;
				dFUTA_WAGES = cont ++;
				dTotalUITaxRateThisQuarter = cont ++;
				dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE = cont ++;
				dTotalPREVIOUS_QUARTERS_UNDERPAYMENT = cont ++;
				dTotalINTEREST = cont ++;
				dTotalPENALTY = cont ++;
				dTotalCREDIT_OVERPAYMENT = cont ++;
				dTotalCHECK_NUMBER = cont ++;
				dTotalFILLER_1 = cont ++;
				dTotalFILLER_2 = cont ++;
				dTotalFILLER_3 = cont ++;
				dTotalTOTAL_PAYMENT_DUE = cont ++;
				dTotalFILERS_NAME = cont ++;
				dTotalEIP_TAX_METHOD_CODE = cont ++;
				dTotalFILLER_4 = cont ++;
				dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalOFFICE_NUMBER = cont ++;
				dTotalREPORTING_QUARTER_AND_YEAR = cont ++;
				dTotalFILLER_5 = cont ++;
				dTotalDOCUMENT_CONTROL_NUMBER = cont ++;				
				dSTATE_UI_AGENCY_ACCT_NUMBER = cont ++;
				dTotalFILLER = cont ++;

				// The widths add up to 276: 26 for the first four fields and 250 for the rest.
				// Integer and Double kinds here decide which inputs are parsed and which are
				// copied.
				TotalFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dTotalRECORD_IDENTIFIER,								FieldKind.Text,		1,										true,		false),
					new FieldDefinition(dTotalTOTAL_NUMBER_OF_EMPLOYEES,						FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalDOC_TYPE,										FieldKind.Text,		4,										true,		false),
					new FieldDefinition(dTotalSTATE_UI_EMP_ACCT_NUMBER,						FieldKind.Double,	14,										false,		false),

					new FieldDefinition(dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER,		FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dEXCESS_WAGES,														FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES,					FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dFUTA_WAGES,								FieldKind.Double,	13,										false,		false),
					new FieldDefinition(dTotalUITaxRateThisQuarter,				FieldKind.Text,		6,										true,		false),
					new FieldDefinition(dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE,	FieldKind.Double,	13,										true,		false),
					new FieldDefinition(dTotalPREVIOUS_QUARTERS_UNDERPAYMENT,		FieldKind.Double,	11,										true,		false),
					new FieldDefinition(dTotalINTEREST,							FieldKind.Double,	11,										true,		false),
					new FieldDefinition(dTotalPENALTY,							FieldKind.Double,	11,										true,		false),
					new FieldDefinition(dTotalCREDIT_OVERPAYMENT,					FieldKind.Double,	11,										true,		false),
					new FieldDefinition(dTotalCHECK_NUMBER,						FieldKind.Text,		4,										false,		false),					
					new FieldDefinition(dTotalFILLER_1,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_2,							FieldKind.Text,		4,										false,		false),
					new FieldDefinition(dTotalFILLER_3,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalTOTAL_PAYMENT_DUE,					FieldKind.Double,	11,										true,		false),
					new FieldDefinition(dTotalFILERS_NAME,						FieldKind.Double,	13,										false,		false),
					new FieldDefinition(dTotalEIP_TAX_METHOD_CODE,				FieldKind.Double,	14,										false,		false),
					new FieldDefinition(dTotalFILLER_4,							FieldKind.Double,	14,										false,		false),
					new FieldDefinition(dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalOFFICE_NUMBER,						FieldKind.Text,		3,										false,		false),
					new FieldDefinition(dTotalREPORTING_QUARTER_AND_YEAR,			FieldKind.Text,		6,										true,		false),
					new FieldDefinition(dTotalFILLER_5,							FieldKind.Text,		1,										false,		false),
					new FieldDefinition(dTotalDOCUMENT_CONTROL_NUMBER,			FieldKind.Integer,	10,										true,		false),
					new FieldDefinition(dSTATE_UI_AGENCY_ACCT_NUMBER,				FieldKind.Text,		7,										true,		false),
					new FieldDefinition(dTotalFILLER,								FieldKind.Text,		2,										false,		false)
				};

				//
				//  Final record
				//

				cont=0;
				// Thirteen positions, 0 to 12.
				dFinalRECORD_IDENTIFIER = cont ++;
				dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE = cont ++;
				dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE = cont ++;
				dFinalDOC_TYPE = cont ++;
				dFinalFILLER_1 = cont ++;
				dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE = cont ++;
				dFinalEXCESS_WAGES_IN_FILE = cont ++;
				dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE = cont ++;
				dFinalFILLER_2 = cont ++;
				dFinalFILLER_3 = cont ++;
				dFinalFILLER_4 = cont ++;
				dFinalFILLER_5 = cont ++;
				dFinalFILLER_6 = cont ++;

				// The widths add up to 276; the 152-character filler makes up most of the record.
				FinalFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dFinalRECORD_IDENTIFIER,										FieldKind.Text,		1,										true,		false),
					new FieldDefinition(dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE,						FieldKind.Integer,	10,										true,		false),
					new FieldDefinition(dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE,						FieldKind.Integer,	10,										true,		false),
					new FieldDefinition(dFinalDOC_TYPE,												FieldKind.Text,		4,										true,		false),
					new FieldDefinition(dFinalFILLER_1,												FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE,		FieldKind.Double,	15,										true,		false),
					new FieldDefinition(dFinalEXCESS_WAGES_IN_FILE,							FieldKind.Double,	15,										true,		false),
					new FieldDefinition(dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE,	FieldKind.Double,15,										true,		false),
					new FieldDefinition(dFinalFILLER_2,							FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalFILLER_3,							FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_4,							FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_5,							FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_6,							FieldKind.Text,		152,										false,		false)
				};

				//
				//
				//
				cont = 0;
				// Record ids 0 to 5, in the same order Run writes the records.
				dTransmitterRecord = cont ++;
				dAuthorRecord = cont ++;
				dEmployerRecord = cont ++;
				dEmployeeRecord = cont ++;
				dTotalRecord = cont ++;
				dFinalRecord = cont ++;

				// Registers every layout with a declared length of 276. RecordDefinition copies
				// the field arrays, so these entries are distinct objects from TransmitterFields
				// and the other tables, but with equal ids, kinds and widths.
				ReportRecords = new RecordDefinition[]
						{
							//			Registro id			Longitud Registro		Campos del registro
							new RecordDefinition(dTransmitterRecord,		276,	TransmitterFields),
							new RecordDefinition(dAuthorRecord,			276,	AuthorizationFields),
							new RecordDefinition(dEmployerRecord,			276,	EmployerFields),							
							new RecordDefinition(dEmployeeRecord,			276,	EmployeeFields),							
							new RecordDefinition(dTotalRecord,				276,	TotalFields),
							new RecordDefinition(dFinalRecord,				276,	FinalFields)
				
						};

				strRecordSeparator = "";
				// Builds the file-level definition from the records above, which RecordDefinition
				// and FileDefinition copy once more.
				fileSchema = new FileDefinition(strRecordSeparator, ReportRecords);
			}
		}

		/// <summary>
		/// A second layout with the same constructor and Run contract as ICESA_Illinois, but its
		/// Run writes CRLF after each record. Its tables keep the same six record kinds while
		/// turning many ICESA_Illinois fields into fillers; the employer record carries a NAICS
		/// code, and employee records carry taxable wages and three monthly flags.
		/// </summary>
		public class ICESA_Texas : ICESA_GodFather
		{
			/// <summary>
			/// The same numbering as in ICESA_Illinois, from 1 for the transmitter record to 6 for
			/// the final record.
			/// </summary>
			private const string strErrorMessage1 = "Error executing operation 1";
			private const string strErrorMessage2 = "Error executing operation 2";
			private const string strErrorMessage3 = "Error executing operation 3";
			private const string strErrorMessage4 = "Error executing operation 4";
			private const string strErrorMessage5 = "Error executing operation 5";
			private const string strErrorMessage6 = "Error executing operation 6";
			/// <summary>
			/// Written into each record's four-character DOC_TYPE field, which it fills exactly.
			/// </summary>
			internal const string StateUtaxCode = "UTAX";

			/// <summary>
			/// This class's own position numbers, separate from ICESA_Illinois's statics even where
			/// the names match.
			/// </summary>
			private static int dTransmitterRECORD_IDENTIFIER;
			private static int dTransmitterPAYMENT_YEAR;
			private static int dTransmitterFEDERAL_EIN;
			private static int dTransmitterDOC_TYPE;
			private static int dTransmitterFILLER_PARTIAL_PAYMENTS_CODE;
			private static int dTransmitter_NAME;
			private static int dTransmitter_STREET_ADDRESS;
			private static int dTransmitter_CITY;
			private static int dTransmitter_STATE;
			private static int dTransmitterFILLER_UCFN;
			private static int dTransmitterZIP_CODE;
			private static int dTransmitterZIP_CODE_EXTENSION;
			private static int dTransmitterCONTACT_PERSON_NAME;
			private static int dTransmitterCONTACT_PHONE_NUMBER;
			private static int dTransmitterCONTACT_PHONE_NUMBER_EXTENSION;
			private static int dTransmitterTAX_PROFESSIONAL_ID_NUMBER;
			/// <summary>
			/// These two replace ICESA_Illinois's single combined code field: a one-character type
			/// code and a five-character field after it.
			/// </summary>
			private static int dTransmitterTAX_PROFESSIONAL_TYPE_CODE;
			private static int dTransmitterTAX_PROFESSIONAL_STATE;
			private static int dTransmitterFILLER_5;
			private static int dTransmitterFILLER_6;
			private static int dTransmitterFILLER_7;
			private static int dTransmitterMEDIA_CREATION_DATE;
			private static int dTransmitterFILLER_8;			

			private static FieldDefinition[] TransmitterFields;

			private static int dAuthorRECORD_IDENTIFIER;
			private static int dAuthorPAYMENT_YEAR;
			private static int dAuthorFEDERAL_EIN;
			private static int dAuthorIDENTIFICATION_NUMBER;
			private static int dAuthorPIN_METHOD_CODE;
			private static int dAuthorDUE_DATE;
			/// <summary>
			/// Position numbers for the "B" record; this layout has a credential code where
			/// ICESA_Illinois has an EIP tax method code, and it ends with a filler instead of a
			/// filing type.
			/// </summary>
			private static int dAuthorCREDENTIAL_CODE;
			private static int dAuthorRECORD_CODE;
			private static int dAuthorPAYMENT_DATE;
			private static int dAuthordPAYER_NAME_CONTROL;
			private static int dAuthorDOC_TYPE;
			private static int dAuthordMULTI_PAYMENT_CODE;
			private static int dAuthordNAME;
			private static int dAuthordSTREET_ADDRESS;
			private static int dAuthordCITY;
			private static int dAuthordSTATE;
			private static int dAuthordFILLER_1;
			private static int dAuthordZIP_CODE;
			private static int dAuthordZIP_CODE_EXTENSION;
			private static int dAuthordFILLER_2;
			

			private static FieldDefinition[] AuthorizationFields;

			/// <summary>
			/// Position numbers for the "E" record, with a dEmpMX_ prefix and 30 fields, 0 to 29.
			/// </summary>
			private static int dEmpMX_RECORD_IDENTIFIER;
			private static int dEmpMX_PAYMENT_YEAR;
			private static int dEmpMX_EMPLOYR_FEDERAL_EIN;
			private static int dEmpMX_STATE_IDENTIFICATION_NUMBER;
			private static int dEmpMX_EMPLOYER_NAME;
			private static int dEmpMX_EMPLOYER_STREET_ADDRESS;
			private static int dEmpMX_EMPLOYER_CITY;
			private static int dEmpMX_EMPLOYER_STATE;
			private static int dEmpMX_FILLER_CT_PHONE;
			private static int dEmpMX_EMPLOYER_ZIP_CODE_EXT;
			private static int dEmpMX_EMPLOYER_ZIP_CODE;
			private static int dEmpMX_FILLER_CT_ADDR;
			private static int dEmpMX_FILLER_CT_NAME;
			private static int dEmpMX_FILLER_CT_PHONE_EXT;
			private static int dEmpMX_FILLER_CT_INTL;
			private static int dEmpMX_DOC_TYPE;
			private static int dEmpMX_STATE_ID_AGCY_NUMBER;
			
			private static int dEmpMX_STATE_UI_EMP_ACCT_NUMBER;
			private static int dEmpMX_NAICS_CODE;
			private static int dEmpMX_INDIANA_REPORTING_PERIOD;
			private static int dEmpMX_NO_WORKERS_NO_WAGES;
			private static int dEmpMX_FILLER_1;
			private static int dEmpMX_FILLER_2;
			private static int dEmpMX_FILLER_3;
			private static int dEmpMX_FILLER_4;
			private static int dEmpMX_FILLER_5;
			private static int dEmpMX_FILLER_6;
			private static int dEmpMX_FILLER_7;
			private static int dEmpMX_FILLER_8;
			private static int dEmpMX_FILLER_9;

			private static FieldDefinition[] EmployerFields;

			/// <summary>
			/// Position numbers for the "S" record, 36 fields, 0 to 35.
			/// </summary>
			private static int dEmloyeeRECORD_IDENTIFIER;
			private static int dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER;
			private static int dEmloyeePRIVACY_LAST_NAME;
			private static int dEmloyeePRIVACY_FIRST_NAME;
			private static int dEmloyeePRIVACY_MIDDLE_NAME;
			private static int dEmloyeeSTATE_SPECIFIC_USE;
			private static int dEmloyeeFILLER_1;
			private static int dEmloyeeFILLER_11;
			private static int dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES;
			private static int dEmloyeeFILLER_2;
			private static int dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES;
			private static int dEmloyeeFILLER_3;
			private static int dEmloyeeFILLER_4;
			private static int dEmloyeeFILLER_5;
			private static int dEmloyeeFILLER_6;
			private static int dEmloyeeFILLER_7;
			private static int dEmloyeeDOC_TYPE;
			private static int dEmloyeeSTATE_UI_EMP_ACCT_NUMBER;
			private static int dEmloyeeFILLER_13;
			private static int dEmloyeeFILLER_14;
			private static int dEmloyeeFILLER_15;
			private static int dEmloyeeFILLER_16;
			private static int dEmloyeeFILLER_17;
			private static int dEmloyeeFILLER_18;
			private static int dEmloyeeFILLER_19;
			private static int dEmloyeeFILLER_20;
			private static int dEmloyeeFILLER_21;
			private static int dEmloyeeFILLER_22;
			private static int dEmloyeeFILLER_23;
			private static int dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_1;
			private static int dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_2;
			private static int dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_3;
			private static int dEmloyeeREPORTING_QUARTER_AND_YEAR;
			private static int dEmloyeeFILLER_24;			
			private static int dEmloyeeFILLER_25;
			private static int dEmloyeeFILLER_26;
			

			private static FieldDefinition[] EmployeeFields;

			/// <summary>
			/// Position numbers for the "T" record, 29 fields, 0 to 28;
			/// dTotalNUMBER_OF_OUATSIDE_COUNTY_EMPLOYEES is used under that name everywhere.
			/// </summary>
			private static int dTotalRECORD_IDENTIFIER;
			private static int dTotalTOTAL_NUMBER_OF_EMPLOYEES;
			private static int dTotalDOC_TYPE;
			private static int dTotalSTATE_UI_EMP_ACCT_NUMBER;
			private static int dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER;
			private static int dTotalFILLER_1;
			private static int dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES;
			private static int dTotalFILLER_2;
			private static int dTotalUITaxRateThisQuarter;
			private static int dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE;
			private static int dTotalFILLER_3;
			private static int dTotalFILLER_4;
			private static int dTotalFILLER_5;
			private static int dTotalFILLER_6;
			private static int dTotalFILLER_7;
			private static int dTotalFILLER_8;
			private static int dTotalFILLER_9;
			private static int dTotalFILLER_10;
			private static int dTotalFILLER_11;
			private static int dTotalFILLER_12;
			private static int dTotalFILLER_13;
			private static int dTotalFILLER_14; 
			private static int dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER;
			private static int dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER;
			private static int dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER;			
			private static int dTotalCOUNTY_CODE;			
			private static int dTotalNUMBER_OF_OUATSIDE_COUNTY_EMPLOYEES;
			private static int dTotalFILLER_15;
			private static int dTotalFILLER_16;
			


			private static FieldDefinition[] TotalFields;

			/// <summary>
			/// Position numbers for the "F" record, 14 fields, 0 to 13.
			/// </summary>
			private static int dFinalRECORD_IDENTIFIER;
			private static int dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE;
			private static int dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE;
			private static int dFinalDOC_TYPE;
			private static int dFinalFILLER_1;
			private static int dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE;
			private static int dFinalFILLER_2;
			private static int dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE;
			private static int dFinalFILLER_3;
			private static int dFinalFILLER_4;
			private static int dFinalFILLER_5;
			private static int dFinalFILLER_6;
			private static int dFinalFILLER_7;
			private static int dFinalFILLER_8;

			private static FieldDefinition[] FinalFields;

			private static int dTransmitterRecord;
			private static int dAuthorRecord;
			private static int dEmployerRecord;
			private static int dEmployeeRecord;
			private static int dTotalRecord;
			private static int dFinalRecord;
			private static RecordDefinition[] ReportRecords;

			private static string strRecordSeparator;
			private static FileDefinition fileSchema;

			/// <summary>
			/// Per-instance inputs, as in ICESA_Illinois. Here Run also calls outputFile.Write
			/// outside any try, so a null writer throws out of Run instead of producing a false
			/// result.
			/// </summary>
			private StreamWriter outputFile = null;
			private TransmitterRecord transmitter = null;
			private AuthorizationRecord authorization = null;
			private EmployerRecord employer = null;
			private EmployeeRecord[] arrEmployee = null;
			private TotalRecord totalInfo = null;
			private FinalRecord finalInfo = null;
				
			/// <summary>
			/// Stores references only, so changes the caller makes to these objects before Run
			/// still show up in the output.
			/// </summary>
			public ICESA_Texas(StreamWriter streamWriter, TransmitterRecord transmitterInfo, AuthorizationRecord authorizationInfo, 
						EmployerRecord employerInfo, EmployeeRecord[] arremployeesInfo, TotalRecord totalInfo, FinalRecord finalInfo):base()
			{
				outputFile = streamWriter;
			
				transmitter = transmitterInfo;
				authorization = authorizationInfo;
				employer = employerInfo;
				arrEmployee = arremployeesInfo;
				this.totalInfo = totalInfo;
				this.finalInfo = finalInfo;
			}

			/// <summary>
			/// The same order and early exit as ICESA_Illinois.Run. After every record attempt,
			/// though, it writes CRLF straight to outputFile outside any try. A record that failed
			/// therefore still gets its line ending before Run returns false, and an error while
			/// writing a line ending propagates as an exception.
			/// </summary>
			public bool Run(out string strErrorMessage)
			{
				// Written as a literal, not taken from strRecordSeparator, which stays empty.
				string strNewLine = "\r\n";

				bool success = true;
				strErrorMessage = "";

				//Write transmitter record
				success = WriteTransmitter(outputFile, transmitter, out strErrorMessage);
				// The line ending is written before success is checked, so a partial "A" record is
				// still terminated.
				outputFile.Write(strNewLine);
				if(success)
				{
					//Write author record
					success = WriteAuthorization(outputFile, authorization, out strErrorMessage);
					outputFile.Write(strNewLine);
					if(success)
					{
						//Write employer record
						success = WriteEmployer(outputFile, employer, out strErrorMessage);
						outputFile.Write(strNewLine);
						if(success)
						{
							//Write the employees
							for(int cont=0; cont < arrEmployee.Length; cont++)
							{
								success = WriteEmployee(outputFile, arrEmployee[cont], out strErrorMessage);
								// Each employee record ends with CRLF, even the one that failed
								// and stopped the loop.
								outputFile.Write(strNewLine);
								if(!success)
									break;
							}
							if(success)
							{
								// Reached only when every employee record succeeded; the CRLF
								// after it is written whether or not the total record succeeds.
								success = WriteTotal(outputFile, totalInfo, out strErrorMessage);
								outputFile.Write(strNewLine);
							}
							if(success)
							{
								success = WriteFinal(outputFile, finalInfo, out strErrorMessage);
								outputFile.Write(strNewLine);
							}							
						}
					}
				}
				return success;
			}

			/// <summary>
			/// Writes the 23 transmitter fields in this layout's order; failures return false with
			/// message 1.
			/// </summary>
			private bool WriteTransmitter(StreamWriter Output, TransmitterRecord transmitterInfo, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{					
					WriteField(Output, TransmitterFields[dTransmitterRECORD_IDENTIFIER], "A");
					WriteField(Output, TransmitterFields[dTransmitterPAYMENT_YEAR], transmitterInfo.strYear);
					WriteField(Output, TransmitterFields[dTransmitterFEDERAL_EIN], transmitterInfo.strTransmitterFederalEIN);
					WriteField(Output, TransmitterFields[dTransmitterDOC_TYPE], ICESA_Texas.StateUtaxCode);
					WriteField(Output, TransmitterFields[dTransmitterFILLER_PARTIAL_PAYMENTS_CODE], "");
					WriteField(Output, TransmitterFields[dTransmitter_NAME], transmitterInfo.strTransmitterName);
					WriteField(Output, TransmitterFields[dTransmitter_STREET_ADDRESS], transmitterInfo.strTransmitterStreetAddress);
					WriteField(Output, TransmitterFields[dTransmitter_CITY], transmitterInfo.strTransmitterCity);
					WriteField(Output, TransmitterFields[dTransmitter_STATE], transmitterInfo.strTransmitterState);
					WriteField(Output, TransmitterFields[dTransmitterFILLER_UCFN], "");
					WriteField(Output, TransmitterFields[dTransmitterZIP_CODE], transmitterInfo.strTransmitterZipCode);					
					WriteField(Output, TransmitterFields[dTransmitterZIP_CODE_EXTENSION], transmitterInfo.strTransmitterZipCodeExtension);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PERSON_NAME], transmitterInfo.strTransmitterContact);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PHONE_NUMBER], transmitterInfo.strTransmitterContactTelephoneNumber);
					WriteField(Output, TransmitterFields[dTransmitterCONTACT_PHONE_NUMBER_EXTENSION], transmitterInfo.strTransmitterContactTelephoneExtension);
					WriteField(Output, TransmitterFields[dTransmitterTAX_PROFESSIONAL_ID_NUMBER], transmitterInfo.strAuthorizationNumber);
					// The literal "Y" fills the one-character type code, which this layout flags
					// mandatory.
					WriteField(Output, TransmitterFields[dTransmitterTAX_PROFESSIONAL_TYPE_CODE], "Y");
					// Five spaces, since this field is written from an empty string.
					WriteField(Output, TransmitterFields[dTransmitterTAX_PROFESSIONAL_STATE], "");					
					WriteField(Output, TransmitterFields[dTransmitterFILLER_5], "");
					WriteField(Output, TransmitterFields[dTransmitterFILLER_6], "");
					// A Double field of width 13, so the empty string becomes thirteen zeros
					// rather than spaces.
					WriteField(Output, TransmitterFields[dTransmitterFILLER_7], "");
					WriteField(Output, TransmitterFields[dTransmitterMEDIA_CREATION_DATE], transmitterInfo.strMediaCreationDate);					
					// A 25-space text field closes the record.
					WriteField(Output, TransmitterFields[dTransmitterFILLER_8], "");					
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage1;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 20 authorization fields; strFilingType is not written in this layout.
			/// Failures return false with message 2.
			/// </summary>
			private bool WriteAuthorization(StreamWriter Output, AuthorizationRecord authorNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, AuthorizationFields[dAuthorRECORD_IDENTIFIER], "B");
					WriteField(Output, AuthorizationFields[dAuthorPAYMENT_YEAR], authorNFO.strPaymentYear);
					WriteField(Output, AuthorizationFields[dAuthorFEDERAL_EIN], authorNFO.strTransmitterFederalEIN);
					WriteField(Output, AuthorizationFields[dAuthorIDENTIFICATION_NUMBER], authorNFO.strComputer);
					WriteField(Output, AuthorizationFields[dAuthorPIN_METHOD_CODE], "");
					WriteField(Output, AuthorizationFields[dAuthorDUE_DATE], "");
					WriteField(Output, AuthorizationFields[dAuthorCREDENTIAL_CODE], "");
					WriteField(Output, AuthorizationFields[dAuthorRECORD_CODE], authorNFO.strRecordingCode);
					WriteField(Output, AuthorizationFields[dAuthorPAYMENT_DATE], "");
					WriteField(Output, AuthorizationFields[dAuthordPAYER_NAME_CONTROL], "");
					WriteField(Output, AuthorizationFields[dAuthorDOC_TYPE], ICESA_Texas.StateUtaxCode);
					// An empty string becomes 108 spaces in the widest field of this record.
					WriteField(Output, AuthorizationFields[dAuthordMULTI_PAYMENT_CODE], "");
					WriteField(Output, AuthorizationFields[dAuthordNAME], authorNFO.strOrganizationName);
					WriteField(Output, AuthorizationFields[dAuthordSTREET_ADDRESS], authorNFO.strStreetAddress);
					WriteField(Output, AuthorizationFields[dAuthordCITY], authorNFO.strCity);
					WriteField(Output, AuthorizationFields[dAuthordSTATE], authorNFO.strState);
					WriteField(Output, AuthorizationFields[dAuthordFILLER_1], "");
					WriteField(Output, AuthorizationFields[dAuthordZIP_CODE], authorNFO.strZipCode);					
					WriteField(Output, AuthorizationFields[dAuthordZIP_CODE_EXTENSION], authorNFO.strZipCodeExtension);
					// A 13-space filler closes the record.
					WriteField(Output, AuthorizationFields[dAuthordFILLER_2], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage2;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;			
			}

			/// <summary>
			/// Writes the 30 employer fields; strTaxTypeCode, strReportType and strReportNumber are
			/// not written here. Failures return false with message 3.
			/// </summary>
			private bool WriteEmployer(StreamWriter Output, EmployerRecord employerNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, EmployerFields[dEmpMX_RECORD_IDENTIFIER], "E");
					WriteField(Output, EmployerFields[dEmpMX_PAYMENT_YEAR], employerNFO.strPaymentYear);
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYR_FEDERAL_EIN], employerNFO.strFederalEIN);					
					WriteField(Output, EmployerFields[dEmpMX_STATE_IDENTIFICATION_NUMBER], "");
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_NAME], employerNFO.strEmployerName);
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_STREET_ADDRESS], employerNFO.strEmployerStreetAddress);
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_CITY], employerNFO.strEmployerCity);
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_STATE], employerNFO.strEmployerState);
					WriteField(Output, EmployerFields[dEmpMX_FILLER_CT_PHONE], "");
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_ZIP_CODE_EXT], employerNFO.strZipCodeExtension);
					WriteField(Output, EmployerFields[dEmpMX_EMPLOYER_ZIP_CODE], employerNFO.strZipCode);
					WriteField(Output, EmployerFields[dEmpMX_FILLER_CT_ADDR], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_CT_NAME], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_CT_PHONE_EXT], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_CT_INTL], "");					
					WriteField(Output, EmployerFields[dEmpMX_DOC_TYPE], ICESA_Texas.StateUtaxCode);					
					WriteField(Output, EmployerFields[dEmpMX_STATE_ID_AGCY_NUMBER], employerNFO.strStateIdentifier);					
					// Nine characters of account number in this layout.
					WriteField(Output, EmployerFields[dEmpMX_STATE_UI_EMP_ACCT_NUMBER], employerNFO.strStateUIEmployerAccountNumber);
					// Six text characters, written right after the account number.
					WriteField(Output, EmployerFields[dEmpMX_NAICS_CODE], employerNFO.strNAICSCode);
					WriteField(Output, EmployerFields[dEmpMX_INDIANA_REPORTING_PERIOD], employerNFO.strReportingPeriod);
					WriteField(Output, EmployerFields[dEmpMX_NO_WORKERS_NO_WAGES], employerNFO.strNoWorkersNoWages);
					// Nine text fillers follow, from one to 47 characters wide, all written as
					// spaces.
					WriteField(Output, EmployerFields[dEmpMX_FILLER_1], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_2], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_3], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_4], "");					
					WriteField(Output, EmployerFields[dEmpMX_FILLER_5], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_6], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_7], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_8], "");
					WriteField(Output, EmployerFields[dEmpMX_FILLER_9], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage3;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 36 employee fields; failures return false with message 4. Blank fields
			/// defined as Double come out as zeros.
			/// </summary>
			private bool WriteEmployee(StreamWriter Output, EmployeeRecord employeeNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, EmployeeFields[dEmloyeeRECORD_IDENTIFIER], "S");
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER], employeeNFO.strSocialSecurityNumber);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_LAST_NAME], employeeNFO.strEmployeeLastName);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_FIRST_NAME], employeeNFO.strEmployeeFirstName);
					WriteField(Output, EmployeeFields[dEmloyeePRIVACY_MIDDLE_NAME], employeeNFO.strEmployeeMiddleInitial);					
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_SPECIFIC_USE], employeeNFO.strStateCode);
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_1], "");
					// A Double field of width 14, written as zeros.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_11], "");
					// The total and taxable wages become 14 digits of cents each, separated by a
					// 14-zero Double filler.
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES], employeeNFO.strStateQuarterlyUnemploymentInsuranceTotalWages);
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_2], "");
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES], employeeNFO.strStateQuarterlyUnemploymentInsuranceTaxableWages);
					// The Double fillers of widths 15 and 9 write zeros, and the three text
					// fillers after them write spaces.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_3], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_4], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_5], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_6], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_7], "");
					WriteField(Output, EmployeeFields[dEmloyeeDOC_TYPE], ICESA_Texas.StateUtaxCode);
					// Nine characters of account number.
					WriteField(Output, EmployeeFields[dEmloyeeSTATE_UI_EMP_ACCT_NUMBER], employeeNFO.strStateUnemploymentInsuranceAccountNumber);
					// A six-character text field written as spaces even though the table flags it
					// mandatory.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_13], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_14], "");					
					// Double fillers of widths 5, 14 and 14, written as zeros.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_15], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_16], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_17], "");
					// Text fillers of widths 2 and 1, written as spaces.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_18], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_19], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_20], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_21], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_22], "");
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_23], "");
					// One character per month; an empty flag writes a space.
					WriteField(Output, EmployeeFields[dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_1], employeeNFO.strMonth1Employment);
					WriteField(Output, EmployeeFields[dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_2], employeeNFO.strMonth2Employment);
					WriteField(Output, EmployeeFields[dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_3], employeeNFO.strMonth3Employment);
					WriteField(Output, EmployeeFields[dEmloyeeREPORTING_QUARTER_AND_YEAR], employeeNFO.strReportingQuarterAndYear);
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_24], "");					
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_25], "");
					// A 43-space filler closes the record.
					WriteField(Output, EmployeeFields[dEmloyeeFILLER_26], "");					
					
					
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage4;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 29 total fields; failures return false with message 5. Most of the middle
			/// of the record is blank Double fillers, written as zeros.
			/// </summary>
			private bool WriteTotal(StreamWriter Output, TotalRecord totalNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, TotalFields[dTotalRECORD_IDENTIFIER], "T");
					WriteField(Output, TotalFields[dTotalTOTAL_NUMBER_OF_EMPLOYEES], totalNFO.strTotalNumberOfEmployees);					
					WriteField(Output, TotalFields[dTotalDOC_TYPE], ICESA_Texas.StateUtaxCode);					
					// Defined as Double with width 14, so it is written as fourteen zeros.
					WriteField(Output, TotalFields[dTotalSTATE_UI_EMP_ACCT_NUMBER], "");					

					// The total and taxable wages become 14 digits of cents each; the fillers
					// after each of them are Double fields written as zeros.
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER], totalNFO.strStateQuarterlyUnemploymentInsuranceTotalWagesForEmployer);
					WriteField(Output, TotalFields[dTotalFILLER_1], "");
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES], totalNFO.strStateQuarterlyUnemploymentInsuranceTaxableWagesForEmployer);					
					WriteField(Output, TotalFields[dTotalFILLER_2], "");
					// Six characters copied as text.
					WriteField(Output, TotalFields[dTotalUITaxRateThisQuarter], totalNFO.strUITaxRateThisQuarter);
					// Thirteen digits of cents, followed by twelve fillers that mix zero-filled
					// Double fields and space-filled text fields.
					WriteField(Output, TotalFields[dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE], totalNFO.strStateQuarterlyContributionDue);							
					WriteField(Output, TotalFields[dTotalFILLER_3], "");
					WriteField(Output, TotalFields[dTotalFILLER_4], "");
					WriteField(Output, TotalFields[dTotalFILLER_5], "");
					WriteField(Output, TotalFields[dTotalFILLER_6], "");
					WriteField(Output, TotalFields[dTotalFILLER_7], "");
					WriteField(Output, TotalFields[dTotalFILLER_8], "");
					
					WriteField(Output, TotalFields[dTotalFILLER_9], "");
					WriteField(Output, TotalFields[dTotalFILLER_10], "");
					WriteField(Output, TotalFields[dTotalFILLER_11], "");
					WriteField(Output, TotalFields[dTotalFILLER_12], "");
					WriteField(Output, TotalFields[dTotalFILLER_13], "");
					WriteField(Output, TotalFields[dTotalFILLER_14], "");

					// Seven zero-padded digits per month.
					WriteField(Output, TotalFields[dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth1EmploymentForEmployer);
					WriteField(Output, TotalFields[dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth2EmploymentForEmployer);
					WriteField(Output, TotalFields[dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER], totalNFO.strMonth3EmploymentForEmployer);
					// Three text characters for the county code, then seven zero-padded digits for
					// the outside-county count.
					WriteField(Output, TotalFields[dTotalCOUNTY_CODE], totalNFO.strCountyCode);					
					WriteField(Output, TotalFields[dTotalNUMBER_OF_OUATSIDE_COUNTY_EMPLOYEES], totalNFO.strNumberOfOutsideCountyEmployees);
					// Two text fillers of 10 and 8 spaces close the record.
					WriteField(Output, TotalFields[dTotalFILLER_15], "");
					WriteField(Output, TotalFields[dTotalFILLER_16], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage5;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Writes the 14 final-record fields; failures return false with message 6.
			/// </summary>
			private bool WriteFinal(StreamWriter Output, FinalRecord finalNFO, out string strErrorMessage)
			{
				strErrorMessage = "";
				bool success = true;
				try
				{
					WriteField(Output, FinalFields[dFinalRECORD_IDENTIFIER], "F");
					// The employee and employer counts get ten zero-padded digits each; the
					// employer count is flagged optional here but is still parsed, so an empty
					// value writes zeros.
					WriteField(Output, FinalFields[dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE], finalNFO.strTotalNumberOfEmployeesInFile);					
					WriteField(Output, FinalFields[dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE], finalNFO.strTotalNumberOfEmployersInFile);
					WriteField(Output, FinalFields[dFinalDOC_TYPE], ICESA_Texas.StateUtaxCode);
					// A 15-zero Double filler.
					WriteField(Output, FinalFields[dFinalFILLER_1], "");
					// The total and taxable wages for the file, 15 digits of cents each, with a
					// 15-zero filler between them.
					WriteField(Output, FinalFields[dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE], finalNFO.strQuarterlyStateUITotalWagesInFile);					
					WriteField(Output, FinalFields[dFinalFILLER_2], "");
					WriteField(Output, FinalFields[dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE], finalNFO.strQuarterlyStateUITaxableWagesInFile);
					// Two more 15-zero Double fillers, then three eight-space text fillers.
					WriteField(Output, FinalFields[dFinalFILLER_3], "");
					WriteField(Output, FinalFields[dFinalFILLER_4], "");
					WriteField(Output, FinalFields[dFinalFILLER_5], "");
					WriteField(Output, FinalFields[dFinalFILLER_6], "");
					WriteField(Output, FinalFields[dFinalFILLER_7], "");
					// A 136-space filler closes the record.
					WriteField(Output, FinalFields[dFinalFILLER_8], "");
				}
				catch(Exception CError)
				{
					success = false;
					strErrorMessage = strErrorMessage6;
					strErrorMessage += "\n\n";
					strErrorMessage += CError.Message;
				}
				return success;
			}

			/// <summary>
			/// Builds this class's tables once, before first use, with the same
			/// reset-and-post-increment scheme as ICESA_Illinois. Each array must list its fields
			/// in the order their position numbers were assigned.
			/// </summary>
			static ICESA_Texas()
			{
				//
				// Transmitter record
				//
				int cont=0;
				// This field gets 0; after the block, cont equals 23, the transmitter field count.
				dTransmitterRECORD_IDENTIFIER = cont ++;
				dTransmitterPAYMENT_YEAR = cont ++;
				dTransmitterFEDERAL_EIN = cont ++;
				dTransmitterDOC_TYPE = cont ++;
				dTransmitterFILLER_PARTIAL_PAYMENTS_CODE = cont ++;
				dTransmitter_NAME = cont ++;
				dTransmitter_STREET_ADDRESS = cont ++;
				dTransmitter_CITY = cont ++;
				dTransmitter_STATE = cont ++;
				dTransmitterFILLER_UCFN = cont ++;
				dTransmitterZIP_CODE = cont ++;
				dTransmitterZIP_CODE_EXTENSION = cont ++;
				dTransmitterCONTACT_PERSON_NAME = cont ++;
				dTransmitterCONTACT_PHONE_NUMBER = cont ++;
				dTransmitterCONTACT_PHONE_NUMBER_EXTENSION = cont ++;
				dTransmitterTAX_PROFESSIONAL_ID_NUMBER = cont ++;
				dTransmitterTAX_PROFESSIONAL_TYPE_CODE = cont ++;
				dTransmitterTAX_PROFESSIONAL_STATE = cont ++;
				dTransmitterFILLER_5 = cont ++;
				dTransmitterFILLER_6 = cont ++;
				dTransmitterFILLER_7 = cont ++;
				dTransmitterMEDIA_CREATION_DATE = cont ++;
				dTransmitterFILLER_8 = cont ++;
				
				
				// Mostly text fields; FILLER_7 is a Double of width 13, so its empty value is
				// written as zeros.
				TransmitterFields = new FieldDefinition[]
						{
							//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
							new FieldDefinition(dTransmitterRECORD_IDENTIFIER,		FieldKind.Text,			1,										true,		false),
							new FieldDefinition(dTransmitterPAYMENT_YEAR,				FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dTransmitterFEDERAL_EIN,				FieldKind.Text,			9,										true,		false),
							new FieldDefinition(dTransmitterDOC_TYPE,					FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dTransmitterFILLER_PARTIAL_PAYMENTS_CODE,FieldKind.Text,		5,										false,		false),
							new FieldDefinition(dTransmitter_NAME,					FieldKind.Text,			50,										true,		false),
							new FieldDefinition(dTransmitter_STREET_ADDRESS,			FieldKind.Text,			40,										true,		false),
							new FieldDefinition(dTransmitter_CITY,					FieldKind.Text,			25,										true,		false),
							new FieldDefinition(dTransmitter_STATE,					FieldKind.Text,			2,										true,		false),
							new FieldDefinition(dTransmitterFILLER_UCFN,				FieldKind.Text,			13,										false,		false),
							new FieldDefinition(dTransmitterZIP_CODE,					FieldKind.Text,			5,										true,		false),
							new FieldDefinition(dTransmitterZIP_CODE_EXTENSION,		FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dTransmitterCONTACT_PERSON_NAME,		FieldKind.Text,			30,										true,		false),
							new FieldDefinition(dTransmitterCONTACT_PHONE_NUMBER,		FieldKind.Text,			10,										true,		false),
							new FieldDefinition(dTransmitterCONTACT_PHONE_NUMBER_EXTENSION,	FieldKind.Text,		4,										false,		false),
							new FieldDefinition(dTransmitterTAX_PROFESSIONAL_ID_NUMBER,FieldKind.Text,		6,										false,		false),
							new FieldDefinition(dTransmitterTAX_PROFESSIONAL_TYPE_CODE,FieldKind.Text,		1,										true,		false),
							new FieldDefinition(dTransmitterTAX_PROFESSIONAL_STATE,	FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dTransmitterFILLER_5,					FieldKind.Text,			1,										true,		false),
							new FieldDefinition(dTransmitterFILLER_6,					FieldKind.Text,			9,										true,		false),
							new FieldDefinition(dTransmitterFILLER_7,					FieldKind.Double,		13,										true,		false),
							new FieldDefinition(dTransmitterMEDIA_CREATION_DATE,		FieldKind.Text,			8,										true,		false),
							new FieldDefinition(dTransmitterFILLER_8,					FieldKind.Text,			25,										false,		false)
						};
				//
				//Author record
				//
				
				cont = 0;
				// Twenty positions, 0 to 19.
				dAuthorRECORD_IDENTIFIER = cont ++;
				dAuthorPAYMENT_YEAR = cont ++;
				dAuthorFEDERAL_EIN = cont ++;
				dAuthorIDENTIFICATION_NUMBER = cont ++;
				dAuthorPIN_METHOD_CODE = cont ++;
				dAuthorDUE_DATE = cont ++;
				dAuthorCREDENTIAL_CODE = cont ++;
				dAuthorRECORD_CODE = cont ++;				
				dAuthorPAYMENT_DATE = cont ++;
				dAuthordPAYER_NAME_CONTROL = cont ++;
				dAuthorDOC_TYPE = cont ++;
				dAuthordMULTI_PAYMENT_CODE = cont ++;
				dAuthordNAME = cont ++;
				dAuthordSTREET_ADDRESS = cont ++;
				dAuthordCITY = cont ++;
				dAuthordSTATE = cont ++;
				dAuthordFILLER_1 = cont ++;
				dAuthordZIP_CODE = cont ++;
				dAuthordZIP_CODE_EXTENSION = cont ++;
				dAuthordFILLER_2 = cont ++;

				// All text; the identification number is flagged mandatory here, and a
				// 13-character filler replaces ICESA_Illinois's filing-type and closing-filler
				// pair.
				AuthorizationFields = new FieldDefinition[]
						{
							//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
							new FieldDefinition(dAuthorRECORD_IDENTIFIER,				FieldKind.Text,			1,										true,		false),
							new FieldDefinition(dAuthorPAYMENT_YEAR,					FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dAuthorFEDERAL_EIN,					FieldKind.Text,			9,										true,		false),
							new FieldDefinition(dAuthorIDENTIFICATION_NUMBER,			FieldKind.Text,			8,										true,		false),
							new FieldDefinition(dAuthorPIN_METHOD_CODE,				FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorDUE_DATE,						FieldKind.Text,			1,										false,		false),
							new FieldDefinition(dAuthorCREDENTIAL_CODE,				FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorRECORD_CODE,					FieldKind.Text,			3,										true,		false),
							new FieldDefinition(dAuthorPAYMENT_DATE,					FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthordPAYER_NAME_CONTROL,			FieldKind.Text,			2,										false,		false),
							new FieldDefinition(dAuthorDOC_TYPE,						FieldKind.Text,			4,										true,		false),
							new FieldDefinition(dAuthordMULTI_PAYMENT_CODE,			FieldKind.Text,			108,									false,		false),
							new FieldDefinition(dAuthordNAME,							FieldKind.Text,			44,										true,		false),
							new FieldDefinition(dAuthordSTREET_ADDRESS,				FieldKind.Text,			35,										true,		false),
							new FieldDefinition(dAuthordCITY,							FieldKind.Text,			20,										true,		false),
							new FieldDefinition(dAuthordSTATE,						FieldKind.Text,			2,										true,		false),
							new FieldDefinition(dAuthordFILLER_1,						FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dAuthordZIP_CODE,						FieldKind.Text,			5,										true,		false),
							new FieldDefinition(dAuthordZIP_CODE_EXTENSION,			FieldKind.Text,			5,										false,		false),
							new FieldDefinition(dAuthordFILLER_2,						FieldKind.Text,			13,										false,		false)
						};

				//
				// Employer record
				//
				
				cont = 0;
				// Thirty positions, 0 to 29.
				dEmpMX_RECORD_IDENTIFIER = cont ++;
				dEmpMX_PAYMENT_YEAR = cont ++;
				dEmpMX_EMPLOYR_FEDERAL_EIN = cont ++;
				dEmpMX_STATE_IDENTIFICATION_NUMBER = cont ++;
				dEmpMX_EMPLOYER_NAME = cont ++;
				dEmpMX_EMPLOYER_STREET_ADDRESS = cont ++;
				dEmpMX_EMPLOYER_CITY = cont ++;
				dEmpMX_EMPLOYER_STATE = cont ++;
				dEmpMX_FILLER_CT_PHONE = cont ++;
				dEmpMX_EMPLOYER_ZIP_CODE_EXT = cont ++;
				dEmpMX_EMPLOYER_ZIP_CODE = cont ++;
				dEmpMX_FILLER_CT_ADDR = cont ++;
				dEmpMX_FILLER_CT_NAME = cont ++;
				dEmpMX_FILLER_CT_PHONE_EXT = cont ++;
				dEmpMX_FILLER_CT_INTL = cont ++;
				dEmpMX_DOC_TYPE = cont ++;
				dEmpMX_STATE_ID_AGCY_NUMBER = cont ++;				
				dEmpMX_STATE_UI_EMP_ACCT_NUMBER = cont ++;
				dEmpMX_NAICS_CODE = cont ++;
				dEmpMX_INDIANA_REPORTING_PERIOD = cont ++;
				dEmpMX_NO_WORKERS_NO_WAGES = cont ++;
				dEmpMX_FILLER_1 = cont ++;
				dEmpMX_FILLER_2 = cont ++;
				dEmpMX_FILLER_3 = cont ++;
				dEmpMX_FILLER_4 = cont ++;
				dEmpMX_FILLER_5 = cont ++;
				dEmpMX_FILLER_6 = cont ++;
				dEmpMX_FILLER_7 = cont ++;
				dEmpMX_FILLER_8 = cont ++;
				dEmpMX_FILLER_9 = cont ++;
				

				// All text; the account number is nine characters and the NAICS code six.
				EmployerFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dEmpMX_RECORD_IDENTIFIER,				FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmpMX_PAYMENT_YEAR,						FieldKind.Text,			4,										true,		false),
					new FieldDefinition(dEmpMX_EMPLOYR_FEDERAL_EIN,				FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmpMX_STATE_IDENTIFICATION_NUMBER,		FieldKind.Text,			9,										false,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_NAME,					FieldKind.Text,			50,										true,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_STREET_ADDRESS,			FieldKind.Text,			40,										true,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_CITY,					FieldKind.Text,			25,										true,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_STATE,					FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmpMX_FILLER_CT_PHONE,					FieldKind.Text,			8,										false,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_ZIP_CODE_EXT,			FieldKind.Text,			5,										false,		false),
					new FieldDefinition(dEmpMX_EMPLOYER_ZIP_CODE,				FieldKind.Text,			5,										true,		false),
					new FieldDefinition(dEmpMX_FILLER_CT_ADDR,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_CT_NAME,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_CT_PHONE_EXT,				FieldKind.Text,			2,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_CT_INTL,					FieldKind.Text,			4,										false,		false),
					new FieldDefinition(dEmpMX_DOC_TYPE,						FieldKind.Text,			4,										true,		false),
					new FieldDefinition(dEmpMX_STATE_ID_AGCY_NUMBER,				FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmpMX_STATE_UI_EMP_ACCT_NUMBER,			FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmpMX_NAICS_CODE,						FieldKind.Text,		6,										true,		false),
					new FieldDefinition(dEmpMX_INDIANA_REPORTING_PERIOD,			FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmpMX_NO_WORKERS_NO_WAGES,				FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmpMX_FILLER_1,				FieldKind.Text,			1,										false,		false),
					
					
					new FieldDefinition(dEmpMX_FILLER_2,			FieldKind.Text,			5,									false,		false),
					new FieldDefinition(dEmpMX_FILLER_3,					FieldKind.Text,			7,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_4,				FieldKind.Text,			5,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_5,					FieldKind.Text,			47,										false,		false),					
					new FieldDefinition(dEmpMX_FILLER_6,						FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_7,		FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_8,					FieldKind.Text,			9,										false,		false),
					new FieldDefinition(dEmpMX_FILLER_9,					FieldKind.Text,			9,										false,		false)										
				};
				
				//
				//  Employee record
				//
				cont = 0;
				// Thirty-six positions, 0 to 35; the three monthly flags come just before the
				// reporting quarter.
				dEmloyeeRECORD_IDENTIFIER = cont ++;
				dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER = cont ++;
				dEmloyeePRIVACY_LAST_NAME = cont ++;
				dEmloyeePRIVACY_FIRST_NAME = cont ++;
				dEmloyeePRIVACY_MIDDLE_NAME = cont ++;
				dEmloyeeSTATE_SPECIFIC_USE = cont ++;
				dEmloyeeFILLER_1 = cont ++;
				dEmloyeeFILLER_11 = cont ++;			
				dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES = cont ++;
				dEmloyeeFILLER_2 = cont ++;
				dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES = cont ++;
				dEmloyeeFILLER_3 = cont ++;
				dEmloyeeFILLER_4 = cont ++;
				dEmloyeeFILLER_5 = cont ++;
				dEmloyeeFILLER_6 = cont ++;
				dEmloyeeFILLER_7 = cont ++;
				dEmloyeeDOC_TYPE = cont ++;
				dEmloyeeSTATE_UI_EMP_ACCT_NUMBER = cont ++;
				dEmloyeeFILLER_13 = cont ++;
				dEmloyeeFILLER_14 = cont ++;
				dEmloyeeFILLER_15 = cont ++;
				dEmloyeeFILLER_16 = cont ++;
				dEmloyeeFILLER_17 = cont ++;
				dEmloyeeFILLER_18 = cont ++;
				dEmloyeeFILLER_19 = cont ++;
				dEmloyeeFILLER_20 = cont ++;
				dEmloyeeFILLER_21 = cont ++;
				dEmloyeeFILLER_22 = cont ++;
				dEmloyeeFILLER_23 = cont ++;
				dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_1 = cont ++;
				dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_2 = cont ++;
				dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_3 = cont ++;
				dEmloyeeREPORTING_QUARTER_AND_YEAR = cont ++;
				dEmloyeeFILLER_24 = cont ++;			
				dEmloyeeFILLER_25 = cont ++;
				dEmloyeeFILLER_26 = cont ++;			

				// The Double entries (FILLER_11, both wage fields, FILLER_2 to FILLER_4, FILLER_15
				// to FILLER_17) are parsed or zero-filled, while every other entry is copied as
				// text.
				EmployeeFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dEmloyeeRECORD_IDENTIFIER,					FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_SOCIAL_SECURITY_NUMBER,		FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_LAST_NAME,					FieldKind.Text,			20,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_FIRST_NAME,					FieldKind.Text,			12,										true,		false),
					new FieldDefinition(dEmloyeePRIVACY_MIDDLE_NAME,					FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeSTATE_SPECIFIC_USE,					FieldKind.Text,			2,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_1,								FieldKind.Text,			4,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_11,							FieldKind.Double,		14,										false,		false),

					new FieldDefinition(dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES,FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_2,								FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dEmloyeeSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES,FieldKind.Double,14,						true,		false),
					new FieldDefinition(dEmloyeeFILLER_3,								FieldKind.Double,		15,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_4,								FieldKind.Double,		9,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_5,								FieldKind.Text,			2,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_6,								FieldKind.Text,			3,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_7,								FieldKind.Text,			8,										false,		false),

					new FieldDefinition(dEmloyeeDOC_TYPE,								FieldKind.Text,			4,										true,		false),
					new FieldDefinition(dEmloyeeSTATE_UI_EMP_ACCT_NUMBER,				FieldKind.Text,			9,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_13,							FieldKind.Text,			6,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_14,							FieldKind.Text,			10,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_15,							FieldKind.Double,		5,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_16,							FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_17,							FieldKind.Double,		14,										false,		false),

					new FieldDefinition(dEmloyeeFILLER_18,							FieldKind.Text,			2,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_19,							FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_20,							FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_21,							FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_22,							FieldKind.Text,			1,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_23,							FieldKind.Text,			1,										false,		false),

					new FieldDefinition(dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_1,		FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_2,		FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmloyeeCOVERED_EMPLOYMENT_FLAG_MONTH_3,		FieldKind.Text,			1,										true,		false),
					new FieldDefinition(dEmloyeeREPORTING_QUARTER_AND_YEAR,			FieldKind.Text,			6,										true,		false),
					new FieldDefinition(dEmloyeeFILLER_24,							FieldKind.Text,			6,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_25,							FieldKind.Text,			6,										false,		false),
					new FieldDefinition(dEmloyeeFILLER_26,							FieldKind.Text,			43,										false,		false)					
				};

				//
				// Total record
				//
				cont = 0;
				// Twenty-nine positions, 0 to 28.
				dTotalRECORD_IDENTIFIER = cont ++;
				dTotalTOTAL_NUMBER_OF_EMPLOYEES = cont ++;
				dTotalDOC_TYPE = cont ++;
				dTotalSTATE_UI_EMP_ACCT_NUMBER = cont ++;

				dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER = cont ++;
				dTotalFILLER_1 = cont ++;
				dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES = cont ++;
				dTotalFILLER_2 = cont ++;
				dTotalUITaxRateThisQuarter = cont ++;
				dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE = cont ++;
				dTotalFILLER_3 = cont ++;
				dTotalFILLER_4 = cont ++;
				dTotalFILLER_5 = cont ++;
				dTotalFILLER_6 = cont ++;
				dTotalFILLER_7 = cont ++;
				dTotalFILLER_8 = cont ++;
				dTotalFILLER_9 = cont ++;
				dTotalFILLER_10 = cont ++;
				dTotalFILLER_11 = cont ++;
				dTotalFILLER_12 = cont ++;
				dTotalFILLER_13 = cont ++;
				dTotalFILLER_14 = cont ++;				
				dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER = cont ++;
				dTotalCOUNTY_CODE = cont ++;				
				dTotalNUMBER_OF_OUATSIDE_COUNTY_EMPLOYEES = cont ++;
				dTotalFILLER_15 = cont ++;
				dTotalFILLER_16 = cont ++;
				

				// Integer entries are the employee count, the three monthly counts and the
				// outside-county count; the Double entries other than the wage and contribution
				// fields are fillers written as zeros.
				TotalFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dTotalRECORD_IDENTIFIER,								FieldKind.Text,		1,										true,		false),
					new FieldDefinition(dTotalTOTAL_NUMBER_OF_EMPLOYEES,						FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalDOC_TYPE,										FieldKind.Text,		4,										true,		false),
					new FieldDefinition(dTotalSTATE_UI_EMP_ACCT_NUMBER,						FieldKind.Double,	14,										false,		false),

					new FieldDefinition(dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_FOR_EMPLOYER,		FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dTotalFILLER_1,																FieldKind.Double,	14,										false,		false),
					new FieldDefinition(dTotalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES,					FieldKind.Double,	14,										true,		false),
					new FieldDefinition(dTotalFILLER_2,								FieldKind.Double,	13,										false,		false),
					new FieldDefinition(dTotalUITaxRateThisQuarter,				FieldKind.Text,		6,										true,		false),
					new FieldDefinition(dTotalSTATE_QUARTERLY_CONTRIBUTION_DUE,	FieldKind.Double,	13,										true,		false),
					new FieldDefinition(dTotalFILLER_3,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_4,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_5,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_6,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_7,							FieldKind.Text,		4,										false,		false),					
					new FieldDefinition(dTotalFILLER_8,					FieldKind.Double,			11,										false,		false),
					new FieldDefinition(dTotalFILLER_9,							FieldKind.Text,		4,										false,		false),
					new FieldDefinition(dTotalFILLER_10,							FieldKind.Double,	11,										false,		false),
					new FieldDefinition(dTotalFILLER_11,					FieldKind.Double,			11,										false,		false),
					new FieldDefinition(dTotalFILLER_12,						FieldKind.Double,			13,										false,		false),
					new FieldDefinition(dTotalFILLER_13,					FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dTotalFILLER_14,					FieldKind.Double,		14,										false,		false),
					new FieldDefinition(dTotalMONTH_1_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalMONTH_2_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalMONTH_3_EMPLOYMENT_FOR_EMPLOYER,		FieldKind.Integer,	7,										true,		false),
					new FieldDefinition(dTotalCOUNTY_CODE,						FieldKind.Text,		3,										false,		false),
					new FieldDefinition(dTotalNUMBER_OF_OUATSIDE_COUNTY_EMPLOYEES,FieldKind.Integer,	7,										false,		false),
					new FieldDefinition(dTotalFILLER_15,							FieldKind.Text,		10,										false,		false),
					new FieldDefinition(dTotalFILLER_16,							FieldKind.Text,		8,										false,		false)
				};

				//
				//  Final record
				//

				cont=0;
				// Fourteen positions, 0 to 13.
				dFinalRECORD_IDENTIFIER = cont ++;
				dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE = cont ++;
				dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE = cont ++;
				dFinalDOC_TYPE = cont ++;
				dFinalFILLER_1 = cont ++;
				dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE = cont ++;
				dFinalFILLER_2 = cont ++;
				dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE = cont ++;
				dFinalFILLER_3 = cont ++;
				dFinalFILLER_4 = cont ++;
				dFinalFILLER_5 = cont ++;
				dFinalFILLER_6 = cont ++;
				dFinalFILLER_7 = cont ++;
				dFinalFILLER_8 = cont ++;

				// Counts are Integer, wage totals and several fillers are Double, and the rest is
				// text, ending with a 136-character filler.
				FinalFields = new FieldDefinition[]
				{
					//						Field index,		Field Type,		Field Length,							//Mandatory	//Summable
					new FieldDefinition(dFinalRECORD_IDENTIFIER,										FieldKind.Text,		1,										true,		false),
					new FieldDefinition(dFinalTOTAL_NUMBER_OF_EMPLOYEES_IN_FILE,						FieldKind.Integer,	10,										true,		false),
					new FieldDefinition(dFinalTOTAL_NUMBER_OF_EMPLOYERS_IN_FILE,						FieldKind.Integer,	10,										false,		false),
					new FieldDefinition(dFinalDOC_TYPE,												FieldKind.Text,		4,										true,		false),
					new FieldDefinition(dFinalFILLER_1,												FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TOTAL_WAGES_IN_FILE,		FieldKind.Double,	15,										true,		false),
					new FieldDefinition(dFinalFILLER_2,												FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalSTATE_QUARTERLY_UNEMPLOYMENT_INSURANCE_TAXABLE_WAGES_IN_FILE,	FieldKind.Double,	15,										true,		false),
					new FieldDefinition(dFinalFILLER_3,												FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalFILLER_4,												FieldKind.Double,	15,										false,		false),
					new FieldDefinition(dFinalFILLER_5,												FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_6,												FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_7,												FieldKind.Text,		8,										false,		false),
					new FieldDefinition(dFinalFILLER_8,							FieldKind.Text,		136,										false,		false)
				};

				//
				//
				//
				cont = 0;
				// Record ids 0 to 5, in write order, as in ICESA_Illinois.
				dTransmitterRecord = cont ++;
				dAuthorRecord = cont ++;
				dEmployerRecord = cont ++;
				dEmployeeRecord = cont ++;
				dTotalRecord = cont ++;
				dFinalRecord = cont ++;

				// Registers each layout with a declared length of 276; RecordDefinition copies the
				// field arrays.
				ReportRecords = new RecordDefinition[]
						{
							//			Registro id			Longitud Registro		Campos del registro
							new RecordDefinition(dTransmitterRecord,		276,	TransmitterFields),
							new RecordDefinition(dAuthorRecord,			276,	AuthorizationFields),
							new RecordDefinition(dEmployerRecord,			276,	EmployerFields),							
							new RecordDefinition(dEmployeeRecord,			276,	EmployeeFields),							
							new RecordDefinition(dTotalRecord,				276,	TotalFields),
							new RecordDefinition(dFinalRecord,				276,	FinalFields)
				
						};

				strRecordSeparator = "";
				// Builds the file-level definition from the copies above; the separator passed in
				// is the empty string set just before.
				fileSchema = new FileDefinition(strRecordSeparator, ReportRecords);
			}
		}
	}
}
