using System;
using System.Data;
using EVVOZO.Bll;

namespace EVVOZO.Database
{
    /// <summary>
    /// Base type for a database backend. Every member is abstract, so each backend supplies its own
    /// SQL dialect for date arithmetic, metadata lookup, quoting and BLOB access. Callers build
    /// queries through these methods instead of writing dialect-specific SQL. execute and
    /// fillDataSet take only SQL text, with no separate parameters, so values are embedded in the
    /// statement, and quote is the only escaping hook this type offers. getIdentity and the
    /// transaction methods are declared without a connection argument, so they refer to state the
    /// implementation keeps between calls.
    /// </summary>
    public abstract class DatabaseConnection
    {
 
        /// <summary>
        /// Napravi konekciju sa bazom
        /// </summary>
        public abstract void open();

        /// <summary>
        /// Prekini konekciju sa bazom.
        /// </summary>
        public abstract void close();
 
        /// <summary>
        /// Izvrsi datu sql naredbu.
        /// </summary>
        /// <param name="sqlq">Sql naredba koju treba izvrsiti.</param>
        public abstract void execute(string sqlq); 
        
        /// <summary>
        /// Vraca identifikator zadnjeg izvrsenog insert-a
        /// </summary>
        public abstract int getIdentity();

        /// <summary>
        /// Vraca dataset koji setuje podacima vracenim iz date sql naredbe.
        /// </summary>
        /// <param name="sqlq">Sql naredba.</param>
        /// <returns>DataSet</returns>
        public abstract DataSet fillDataSet(string sqlq);

        /// <summary>
        /// Vraca dataset koji setuje podacima vracenim iz date sql naredbe.
        /// Vraca samo specificirani opseg redova.
        /// </summary>
        /// <param name="sqlq">Sql naredba</param>
        /// <param name="startRow">Zero-based indeks prvog reda koji treba vratiti.</param>
        /// <param name="endRow">Zero-based indeks poslednje reda koji treba vratiti.</param>
        /// <returns>DataSet</returns>
        public abstract DataSet fillDataSet(string sqlq, int startRow, int endRow);

        /// <summary>
        /// Postavlja BLOB vrednost za dato polje sa datim identifikatorom u datoj tabeli.
        /// </summary>
        /// <param name="fileName">Ime fajla iz koga treba ubaciti BLOB u bazu</param>
        /// <param name="idFieldValue">Identifikator reda za koji se postavlja vrednost.</param>
        /// <param name="idFieldName">Ime polja identifikatora.</param>
        /// <param name="tableName">Ime tabele u kojoj se nalazi red.</param>
        public abstract void updateBlob(string fileName, int idFieldValue, string idFieldName, string tableName);

        /// <summary>
        /// Vraca sadrzaj BLOB-a kao niz bajtova.
        /// </summary>
        /// <param name="idFieldValue">Identifikator reda za koji se cita vrednost.</param>
        /// <param name="idFieldName">Ime polja identifikatora.</param>
        /// <param name="tableName">Ime tabele u kojoj se nalazi red.</param>
        public abstract byte[] getBlob(int idFieldValue, string idFieldName, string tableName);

        /// <summary>
        /// Vraca string sql izraz koji se moze upotrebiti od strane open methoda da izracuna novi datum na osnovu postojeceg u polju dateField.
        /// </summary>
        /// <param name="interval">Interval koji treba iskoristiti</param>
        /// <param name="number">Broj intervala koji treba dodati</param>
        /// <param name="dateField">Polje u bazi koje sadrzi datum na kome se izvrsava izracunavanje.</param>
        public abstract string getDateAddSql(enDateIntervals interval, int number, string dateField);
        /// <summary>
        /// Same as the overload above, but the starting point is a DateTime value rather than a
        /// column name. The implementation has to render date as a literal in its own dialect.
        /// interval and number keep the same meaning, so a negative number moves the date backwards
        /// only if the backend's date-add function accepts negative counts.
        /// </summary>
        public abstract string getDateAddSql(enDateIntervals interval, int number, DateTime date);        

        /// <summary>
        /// Vraca string sql izraz koji se moze upotrebiti od strane open methoda da izracuna razliku izmedu date1 i datuma u bazi u polju dateField2.
        /// </summary>
        /// <param name="interval">Interval koji treba razmatrati.</param>
        /// <param name="date1">Prvi datum za ciju se razliku racuna</param>
        /// <param name="dateField2">Polje u bazi koje sadrzi datum sa kojim se racuna razlika.</param>
        public abstract string getDateDiffSql(enDateIntervals interval, DateTime date1, string dateField2);

        /// <summary>
        /// Vraca string sql izraz koji se moze upotrebiti od strane open methoda da izracuna razliku izmedu datuma u bazi u polju dateField1 i datuma date2.
        /// </summary>
        /// <param name="interval">Interval koji treba razmatrati.</param>
        /// <param name="dateField1">Polje u bazi koje sadrzi datum sa kojim se racuna razlika.</param>
        /// <param name="date2">Drugi datum za ciju se razliku racuna</param>
        public abstract string getDateDiffSql(enDateIntervals interval, string dateField1, DateTime date2);

        /// <summary>
        /// Vraca string sql izraz koji se moze upotrebiti od strane open methoda da izracuna razliku izmedu datuma dateField1 i datuma dateField2.
        /// </summary>
        /// <param name="interval">Interval koji treba razmatrati.</param>
        /// <param name="dateField1">Polje u bazi koje sadrzi datum sa kojim se racuna razlika.</param>
        /// <param name="dateField2">Polje u bazi koje sadrzi datum sa kojim se racuna razlika.</param>
        public abstract string getDateDiffSql(enDateIntervals interval, string dateField1, string dateField2);

        /// <summary>
        /// Both operands are DateTime values, yet the result is still an SQL expression string for
        /// the database to evaluate, not a computed difference. It follows the same order as the
        /// other overloads, with the first date compared to the second.
        /// </summary>
        public abstract string getDateDiffSql(enDateIntervals interval, DateTime date1, DateTime date2);

        /// <summary>
        /// Vraca listu tabela iz baze.
        /// </summary>
        public abstract string[] MetaTables();

		/// <summary>
		/// Vraca listu view-ova iz baze.
		/// </summary>
		public abstract string[] getMetaViews();

        /// <summary>
        /// Ukoliko postoje karakteri koji narusavaju validnost stringa uradi escape nad njima.
        /// </summary>
        /// <param name="stringToQuote">String koji se obradjuje</param>
        public abstract string quote(string stringToQuote);

        /// <summary>
        /// Zapocinje transakciju.
        /// </summary>
        public abstract void beginTransaction();

        /// <summary>
        /// Potvrdjuje sve promene od zapocinjanja trenutne transakcije i zavrsava transakciju.
        /// </summary>
        public abstract void commitTransaction();

        /// <summary>
        /// Ponistava promene od trenutka zapocinjanja transakcije i zavrsava transakciju.
        /// </summary>
        public abstract void rollbackTransaction();

    } // class DatabaseConnection

} // namespace PPM.Database
