using System.Web;
using System.Security.Cryptography;
using MySql.Data;
using System.Web.Services;
using System.Data.Common;
using System.Web.Services.Description;
using System.Net.Mail;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
   /// <summary>
   /// Extends the RefNumbers class.
   /// 
   /// This class manipulates the RefNumbers object.  It is the middle man between the 
   /// presentation and data tier.  The reason the following methods are included in this 
   /// class and not the RefNumbers class is because they reference the presentation tier.
   /// We want the database tier to be self-contained and autonomous as well.
   /// </summary>
   /// <remarks>
   /// table:		RefNumbers
   /// class:		RefNumbersEntity
   ///</remarks>
	public class RefNumbersEntity:RefNumbers
	{
      //Used to load data from the database
      public RefNumbersEntity(int refNumInt):base(refNumInt){}
      //Used to save a new record into the database
      public RefNumbersEntity():base(){}
	}//end of class
}//end of namespace
