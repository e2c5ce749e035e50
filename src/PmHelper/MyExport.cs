using System;
using System.IO;

namespace PmHelper
{
    public class MyExport
    {
        // Write header for IIF file
        public static void WriteIifHeader(StreamWriter sw)
        {
            // The three header rows set the tab-separated column order that data rows must follow:
            // TRNS rows take all eleven columns, while SPL rows take only type, date, account and
            // amount.
            sw.WriteLine("!TRNS\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tTOPRINT\tADDR1\tADDR2\tADDR3");
            sw.WriteLine("!SPL\tTRNSTYPE\tDATE\tACCNT\tAMOUNT");
            sw.WriteLine("!ENDTRNS");
        }

        public static void WriteIifCheck(StreamWriter sw, string strCheckDate, string strNetPayAccName, string strEmployeeName, string strNetPay, string strCheckNumber)
        {
            // No line terminator is written, so the caller's next write continues this TRNS row.
            sw.Write("TRNS");
            sw.Write("\tCHECK");
            sw.Write("\t" + strCheckDate);
            sw.Write("\t" + strNetPayAccName);
            sw.Write("\t" + strEmployeeName);
            sw.Write("\t" + strNetPay);
            sw.Write("\t" + strCheckNumber);
        }

        public static void WriteIifGeneralJournal(StreamWriter sw, string strCheckDate, string strQBAccount_Expense, string strAmount, string strQBAccount_Liability)
        {
            sw.Write("TRNS");
            sw.Write("\tGENERAL JOURNAL");
            sw.Write("\t" + strCheckDate);
            sw.Write("\t" + strQBAccount_Expense);
            // The blank value fills the NAME column, keeping the amount under the AMOUNT header.
            sw.Write("\t" + "");
            sw.Write("\t" + strAmount);
            // These five blanks fill DOCNUM through ADDR3 so that the row matches the full TRNS
            // header.
            sw.Write("\t" + "");
            sw.Write("\t" + "");
            sw.Write("\t" + "");
            sw.Write("\t" + "");
            sw.WriteLine("\t" + "");
            sw.Write("SPL");
            sw.Write("\tGENERAL JOURNAL");
            sw.Write("\t" + strCheckDate);
            sw.Write("\t" + strQBAccount_Liability);
            // A minus sign is prepended to balance the split, so an amount of "150.00" posts as
            // "-150.00" to the liability account.
            sw.WriteLine("\t-" + strAmount);
            sw.WriteLine("ENDTRNS");
        }

        public static void IifNoOp(StreamWriter sw)
        {
        }

        // QIF file methods
        public static void WriteQifHeader(StreamWriter sw)
        {
            sw.WriteLine("!Type:Bank");
        }

        public static void WriteQifCheck(StreamWriter sw, string strPayDate, string strNetPay, string strCheckNumber, string strEmployeeName)
        {
            sw.WriteLine("D" + strPayDate);
            // Net pay is negated, so "500.00" is recorded as a "-500.00" bank withdrawal.
            sw.WriteLine("T-" + strNetPay);
            sw.WriteLine("N" + strCheckNumber);
            sw.WriteLine("P" + strEmployeeName);
        }
    }
}
