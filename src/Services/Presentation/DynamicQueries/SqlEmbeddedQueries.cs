/*
 * Supplies named SQL pieces, each property handing a literal key to GetSqlFromResourceFile and
 * returning the text of the embedded resource with that name. Instances come only from Init, which
 * takes the DatabaseType from an IConnection or derives it from a DbConnection's runtime class
 * name. Init passes it, with the fixed prefix "SqlEmbeddedQueries", through the protected
 * SqlQueries constructor to BaseSqlQueries. Resource names are built by the
 * GetResourceFileBaseName override inherited from SqlQueries. The class declares no fields of its
 * own.
 */
using System.Data.Common;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.DataAccessLayer.Resources;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.DynamicQueries
{
    /// <summary>
    /// Subclass of SqlQueries, so it also inherits every SqlQueries property and reuses the
    /// GetResourceFileBaseName and GetDefaultDatabaseType overrides defined there.
    /// </summary>
    internal class SqlEmbeddedQueries : SqlQueries
    {
        #region Constructors

        /// <summary>
        /// Private, so Init is the only way to build one; "SqlEmbeddedQueries" travels through the
        /// protected SqlQueries constructor to BaseSqlQueries unchanged.
        /// </summary>
        private SqlEmbeddedQueries(DatabaseType databaseType) : base(databaseType, "SqlEmbeddedQueries")
        {
        }

        public static SqlEmbeddedQueries Init(IConnection connection)
        {
            // A null connection throws NullReferenceException here, because the member access
            // happens before any base code runs.
            return new SqlEmbeddedQueries(connection.DatabaseType);
        }

        public static SqlEmbeddedQueries Init(DbConnection connection)
        {
            // Only the short runtime class name is passed; for example, an Npgsql connection gives
            // "NpgsqlConnection". The mapping from that name to a DatabaseType belongs to
            // GetTypeByConnectionName.
            return new SqlEmbeddedQueries(GetTypeByConnectionName(connection.GetType().Name));
        }

        #endregion

        
        #region Public Properties 
        
        /// <summary>
        /// Each getter passes a literal that must equal the embedded resource key. The literal is
        /// separate from the property name, so renaming one does not rename the other.
        /// </summary>
        public string And_AAccType_In_AccountTypes
        {
			// The text is fetched through the base on every read; this class keeps no copy of it
			// in a field.
			get { return GetSqlFromResourceFile("And_AAccType_In_AccountTypes"); }
        }

        public string And_ABS_T1Value_Above_Arg
        {
			get { return GetSqlFromResourceFile("And_ABS_T1Value_Above_Arg"); }
        }

        public string And_ABS_T1Value_Below_Arg
        {
			get { return GetSqlFromResourceFile("And_ABS_T1Value_Below_Arg"); }
        }

        /// <summary>
        /// The _Is_One and _Is_Zero properties are separate resources, so a change to one has to be
        /// copied by hand if both should stay in step.
        /// </summary>
        public string And_ActChargeable_Is_One
        {
			get { return GetSqlFromResourceFile("And_ActChargeable_Is_One"); }
        }

        public string And_ActChargeable_Is_Zero
        {
			get { return GetSqlFromResourceFile("And_ActChargeable_Is_Zero"); }
        }

        public string And_ActUnitType_Is
        {
			get { return GetSqlFromResourceFile("And_ActUnitType_Is"); }
        }

        public string And_ActUnitType_Is_Arg
        {
			get { return GetSqlFromResourceFile("And_ActUnitType_Is_Arg"); }
        }

        public string And_AForeignCurrencyId_Is_Null
        {
			get { return GetSqlFromResourceFile("And_AForeignCurrencyId_Is_Null"); }
        }

        public string And_ARecordID_In_AccountIds
        {
			get { return GetSqlFromResourceFile("And_ARecordID_In_AccountIds"); }
        }

        /// <summary>
        /// And_Arg and Where_Arg are distinct resources whose keys differ only in the leading word;
        /// keep both in mind when editing either.
        /// </summary>
        public string And_Arg
        {
			get { return GetSqlFromResourceFile("And_Arg"); }
        }

        public string And_AsActivityId_In
        {
			get { return GetSqlFromResourceFile("And_AsActivityId_In"); }
        }

        public string And_AsJobId_In
        {
			get { return GetSqlFromResourceFile("And_AsJobId_In"); }
        }

        public string And_AsJobId_Not_Null
        {
			get { return GetSqlFromResourceFile("And_AsJobId_Not_Null"); }
        }

        public string And_AsNotes_NotNull_And_CHARINDEX_Above_Zero
        {
			get { return GetSqlFromResourceFile("And_AsNotes_NotNull_And_CHARINDEX_Above_Zero"); }
        }

        public string And_AsProviderCardId_In
        {
			get { return GetSqlFromResourceFile("And_AsProviderCardId_In"); }
        }

        /// <summary>
        /// Four keys cover Above and Below, each with and without the _WithoutEqual suffix, and
        /// each is its own resource.
        /// </summary>
        public string And_AsRate_Multi_AsUnitCount_Above
        {
			get { return GetSqlFromResourceFile("And_AsRate_Multi_AsUnitCount_Above"); }
        }

        public string And_AsRate_Multi_AsUnitCount_Above_WithoutEqual
        {
			get { return GetSqlFromResourceFile("And_AsRate_Multi_AsUnitCount_Above_WithoutEqual"); }
        }

        public string And_AsRate_Multi_AsUnitCount_Below
        {
			get { return GetSqlFromResourceFile("And_AsRate_Multi_AsUnitCount_Below"); }
        }

        public string And_AsRate_Multi_AsUnitCount_Below_WithoutEqual
        {
			get { return GetSqlFromResourceFile("And_AsRate_Multi_AsUnitCount_Below_WithoutEqual"); }
        }

        public string And_BCardId_In
        {
			get { return GetSqlFromResourceFile("And_BCardId_In"); }
        }

        public string And_B_Amount_Calculation_Not_Zero
        {
			get { return GetSqlFromResourceFile("And_B_Amount_Calculation_Not_Zero"); }
        }

        public string And_Cached_Applied_Amount_Calculation_Not_Zero
        {
			get { return GetSqlFromResourceFile("And_Cached_Applied_Amount_Calculation_Not_Zero"); }
        }

        public string And_CardId_In
        {
			get { return GetSqlFromResourceFile("And_CardId_In"); }
        }

        /// <summary>
        /// Has a Where_ counterpart, Where_CurrentBalance_Not_Zero, which is read from its own
        /// resource.
        /// </summary>
        public string And_CurrentBalance_Not_Zero
        {
			get { return GetSqlFromResourceFile("And_CurrentBalance_Not_Zero"); }
        }

        public string And_Is13Period_Is_One
        {
			get { return GetSqlFromResourceFile("And_Is13Period_Is_One"); }
        }

        public string And_Is13Period_Is_Zero
        {
			get { return GetSqlFromResourceFile("And_Is13Period_Is_Zero"); }
        }

        public string And_JournalType_Is_Arg
        {
			get { return GetSqlFromResourceFile("And_JournalType_Is_Arg"); }
        }

        public string And_Memo_Like_MemoValue
        {
			get { return GetSqlFromResourceFile("And_Memo_Like_MemoValue"); }
        }

        public string And_T1ItemId_Is_Arg
        {
			get { return GetSqlFromResourceFile("And_T1ItemId_Is_Arg"); }
        }

        public string And_T2DateOccurred_Above_Arg
        {
			get { return GetSqlFromResourceFile("And_T2DateOccurred_Above_Arg"); }
        }

        public string And_T2DateOccurred_Below_Arg
        {
			get { return GetSqlFromResourceFile("And_T2DateOccurred_Below_Arg"); }
        }

        public string And_When_SlipStatus_Is_AlreadyBilled
        {
			get { return GetSqlFromResourceFile("And_When_SlipStatus_Is_AlreadyBilled"); }
        }

        public string And_When_SlipStatus_Not_All
        {
			get { return GetSqlFromResourceFile("And_When_SlipStatus_Not_All"); }
        }

        public string And_When_SlipStatus_Not_All_And_ActChargeable_Is_One
        {
			get { return GetSqlFromResourceFile("And_When_SlipStatus_Not_All_And_ActChargeable_Is_One"); }
        }

        /// <summary>
        /// Unlike the neighbouring keys, this one carries no And_ or Where_ lead word.
        /// </summary>
        public string Below_Arg
        {
			get { return GetSqlFromResourceFile("Below_Arg"); }
        }

        public string Cast_ChangeCtr_As_Bigint_Above_Arg
        {
			get { return GetSqlFromResourceFile("Cast_ChangeCtr_As_Bigint_Above_Arg"); }
        }

        public string Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero
        {
			get { return GetSqlFromResourceFile("Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero"); }
        }

        public string Select_From_Account_JOIN_AccountRegister
        {
			get { return GetSqlFromResourceFile("Select_From_Account_JOIN_AccountRegister"); }
        }

        /// <summary>
        /// The And3, And4 and And4_Or keys are three separate resources sharing one name stem; the
        /// suffix alone picks between them.
        /// </summary>
        public string Select_From_Account_JOIN_JournalLine_And3
        {
			get { return GetSqlFromResourceFile("Select_From_Account_JOIN_JournalLine_And3"); }
        }

        public string Select_From_Account_JOIN_JournalLine_And4
        {
			get { return GetSqlFromResourceFile("Select_From_Account_JOIN_JournalLine_And4"); }
        }

        public string Select_From_Account_JOIN_JournalLine_And4_Or
        {
			get { return GetSqlFromResourceFile("Select_From_Account_JOIN_JournalLine_And4_Or"); }
        }

        public string Select_From_Account_LEFTJOIN_CompanyDefaultAccount
        {
			get { return GetSqlFromResourceFile("Select_From_Account_LEFTJOIN_CompanyDefaultAccount"); }
        }

        public string Select_From_Activities
        {
			get { return GetSqlFromResourceFile("Select_From_Activities"); }
        }

        public string Select_From_BusinessEvent_LEFTJOIN_EventProperty
        {
			get { return GetSqlFromResourceFile("Select_From_BusinessEvent_LEFTJOIN_EventProperty"); }
        }

        /// <summary>
        /// Shares the ChangeCtr stem with Cast_ChangeCtr_As_Bigint_Above_Arg but is read as a
        /// separate resource.
        /// </summary>
        public string Select_From_Temp_Where_Convert_Bigint_To_ChangeCtr_Above_Arg
        {
			get { return GetSqlFromResourceFile("Select_From_Temp_Where_Convert_Bigint_To_ChangeCtr_Above_Arg"); }
        }

        public string Select_OverdueDays_SupplierDataRecordId_As_Zero
        {
			get { return GetSqlFromResourceFile("Select_OverdueDays_SupplierDataRecordId_As_Zero"); }
        }

        public string Select_RecordID_As_Id_From
        {
			get { return GetSqlFromResourceFile("Select_RecordID_As_Id_From"); }
        }

        /// <summary>
        /// Even a short keyword piece like this one is read from a resource rather than written
        /// inline, as with every property in this class.
        /// </summary>
        public string UNION_ALL
        {
			get { return GetSqlFromResourceFile("UNION_ALL"); }
        }

        /// <summary>
        /// Spelled AAcctType, unlike AAccType in And_AAccType_In_AccountTypes. Each key keeps its
        /// own spelling, so a text search for one misses the other.
        /// </summary>
        public string Where_AAcctType_In_AccountTypes
        {
			get { return GetSqlFromResourceFile("Where_AAcctType_In_AccountTypes"); }
        }

        public string Where_ARecordID_In_AccountIds
        {
			get { return GetSqlFromResourceFile("Where_ARecordID_In_AccountIds"); }
        }

        public string Where_Arg
        {
			get { return GetSqlFromResourceFile("Where_Arg"); }
        }

        public string Where_CurrentBalance_Not_Zero
        {
			get { return GetSqlFromResourceFile("Where_CurrentBalance_Not_Zero"); }
        }

        /// <summary>
        /// This is the last key. A new key needs both a property here and an embedded resource
        /// whose name matches what GetResourceFileBaseName builds from the literal.
        /// </summary>
        public string Where_DateOccurred_LessThan_ToDate_AndCurrentBalanceNotZero
        {
			get { return GetSqlFromResourceFile("Where_DateOccurred_LessThan_ToDate_AndCurrentBalanceNotZero"); }
        }

        #endregion
    }
}
