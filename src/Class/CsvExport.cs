/*
 * Writes a DataTable to a Shift_JIS encoded CSV file with CRLF line endings, optionally preceded
 * by a header row of column captions. Every field, header or data, goes through
 * EncloseDoubleQuotesIfNeed, which hands it straight to EncloseDoubleQuotes, so each field is
 * quoted and its inner quotes are doubled.
 */
using System;
using System.Text;
using System.Data;
using System.IO;

namespace Qmigration.Class
{
    class CsvExport
    {
        /// <summary>
        /// DataTableからCSVファイルを出力する
        /// </summary>
        /// <param name="dt">出力するDataTable</param>
        public static bool ConvertDataTableToCsv(DataTable dt, string csvPath, string fileName, bool writeHeader, string scheme_version)
        {

            try
            {
                Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

                // The name follows the pattern <scheme_version>-<yyyyMMddHHmmss>-<fileName>.csv in
                // local time. Because the writer does not append, a second export with the same
                // arguments within the same second replaces the first file.
                string outFileName = scheme_version + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + fileName + ".csv";
                string filePath = Path.Combine(csvPath, outFileName);

                StreamWriter writer = new StreamWriter(filePath, false, sjisEnc);

                int numCols = dt.Columns.Count;
                int lastColIdx = numCols - 1;
                //ヘッダを出力します
                if (writeHeader)
                {
                    for (int i = 0; i < numCols; i++)
                    {
                        string field = dt.Columns[i].Caption;

                        field = EncloseDoubleQuotesIfNeed(field);

                        writer.Write(field);

                        // A comma follows every column except the last one, whose index is numCols
                        // - 1.
                        if (lastColIdx > i) writer.Write(',');
                    }

                    // 次の行へ
                    writer.Write("\r\n");
                }

                // 行をCSVとして出力
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < numCols; i++)
                    {
                        // 値をいったんstring型に変換して取得
                        // " を "" にエスケープ処理後、
                        // 前後に" を付加する
                        string field = row[i].ToString();
                        // DBNull cells are written as the text NULL, which is then quoted like any
                        // other value.
                        if (row[i] == DBNull.Value) field = "NULL";
                        field = EncloseDoubleQuotesIfNeed(field);

                        writer.Write(field);

                        if (lastColIdx > i) writer.Write(',');
                    }

                    // 次の行へ
                    writer.Write("\r\n");
                }

                writer.Close();
            }
            catch (System.Exception)
            {
                // Errors are rethrown unchanged, so the method either returns true or throws.
                throw;
            }

            return true;
        }

        private static string EncloseDoubleQuotesIfNeed(string field)
        {
            // No test is made here: every field is enclosed, whatever its content.
            return EncloseDoubleQuotes(field);
        }

        private static string EncloseDoubleQuotes(string field)
        {
            // For example, He said "hi" becomes "He said ""hi""", while abc becomes "abc".
            if (field.IndexOf('"') > -1)
            {
                // '"' => '""'
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }

        /// <summary>
        /// フィールドを引用符で囲む必要があるかどうかを判断します。
        /// 次に例を挙げます。
        /// </summary>
        /// <example>
        /// Hello World         -> false
        /// Hello "World"       -> true
        /// "Hello, World"      -> true
        /// Hello, World        -> true
        /// " Hello, World "    -> true
        /// Hello
        /// World               -> true
        /// </example>
        /// <param name="field">セルの値</param>
        /// <returns>囲む必要がある場合は、true</returns>
        private static bool NeedEncloseDoubleQuotes(string field)
        {
            // Returns true on the first match among a quote, comma, CR, LF, or a leading or
            // trailing space or tab. For example, "\tx" gives true, while "a b", with only an
            // inner space, gives false.
            return field.IndexOf('"') > -1
                || field.IndexOf(',') > -1
                || field.IndexOf('\r') > -1
                || field.IndexOf('\n') > -1
                || field.StartsWith(" ")
                || field.StartsWith("\t")
                || field.EndsWith(" ")
                || field.EndsWith("\t");
        }
    }
}
