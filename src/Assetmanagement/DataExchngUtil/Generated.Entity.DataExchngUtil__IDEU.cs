/*
 * Wraps the entity's add, update and delete operations in named transactions. Each internal
 * operation runs only after its transaction begins, and a successful result is committed. A failed
 * result or a thrown exception leads to a rollback, whose result is appended with += so callers
 * see both. The deprecated AddIDEU, UpdateIDEU and DeleteIDEU methods just forward to the current
 * ones.
 */
namespace Welririx.AssetManagement.DataExchngUtil
{

	using System;


	/// <summary>
	/// The Asset Inspection Data Exchange entity class.
	/// </summary>
	[Serializable()]
	public class IDEU
		: IDEUBase, IIDEU
	{
		#region Constructors

		public IDEU()
		{
		}

        /// <summary>
        /// Serialization constructor; restoring state is left entirely to the base class.
        /// </summary>
        public IDEU(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion // Constructors




		#region Base Methods
        #region Entity Changes

        [Obsolete("This method has been deprecated, use the Add method")]
        public Welririx.Core.Result AddIDEU()
        {
            return this.Add();
        }

        [Obsolete("This method has been deprecated, use the Update method")]
        public Welririx.Core.Result UpdateIDEU()
        {
            return this.Update();
        }

        [Obsolete("This method has been deprecated, use the Delete method")]
        public Welririx.Core.Result DeleteIDEU()
        {
            return this.Delete();
        }

        #endregion // Entity Changes
		#endregion // Base Methods




		#region Business Methods

        public override Welririx.Core.Result Add()
        {
            // Begin, commit and rollback must use the same transaction name, so change all three
            // strings together.
            Welririx.Core.Result oResult = this.BeginTransaction("A_1149_9041");

			if (oResult.IsSuccess)
			{
				try
				{
                    oResult = this.AddInternal();

					if (oResult.IsSuccess)
					{
                        // Assigning rather than appending means the commit result replaces the
                        // internal operation's success result.
                        oResult = this.CommitTransaction("A_1149_9041");
					}
					else
					{
                        oResult += this.RollBackTransaction("A_1149_9041");
					}
				}
				catch(Exception e)
				{
					// Roll back if not already rolled back
                    oResult += this.RollBackTransaction("A_1149_9041");
					// oResult here holds the begin result if AddInternal threw, or AddInternal's
					// result if the commit threw; the exception is appended to it.
					oResult += new Welririx.Core.Result(2031,Welririx.Core.ResultSeverity.Error,e);
				}
			}

			// If BeginTransaction fails, its result is returned as is and nothing else runs.
			return oResult;
        }
        
        public override Welririx.Core.Result Update()
        {
            Welririx.Core.Result oResult = this.BeginTransaction("U_1149_9041");

			if (oResult.IsSuccess)
			{
				try
				{
                    oResult = this.UpdateInternal();

					if (oResult.IsSuccess)
					{
                        oResult = this.CommitTransaction("U_1149_9041");
					}
					else
					{
                        oResult += this.RollBackTransaction("U_1149_9041");
					}
				}
				catch(Exception e)
				{
					// Roll back if not already rolled back
                    oResult += this.RollBackTransaction("U_1149_9041");
					// Each operation appends its own error code, so callers can tell which one
					// threw.
					oResult += new Welririx.Core.Result(2032,Welririx.Core.ResultSeverity.Error,e);
				}
			}

			return oResult;
        }
        
        public override Welririx.Core.Result Delete()
        {
            Welririx.Core.Result oResult = this.BeginTransaction("D_1149_9041");

			if (oResult.IsSuccess)
			{
				try
				{
                    oResult = this.DeleteInternal();

					if (oResult.IsSuccess)
					{
                        oResult = this.CommitTransaction("D_1149_9041");
					}
					else
					{
                        oResult += this.RollBackTransaction("D_1149_9041");
					}
				}
				catch(Exception e)
				{
					// Roll back if not already rolled back
                    oResult += this.RollBackTransaction("D_1149_9041");
					oResult += new Welririx.Core.Result(2033,Welririx.Core.ResultSeverity.Error,e);
				}
			}

			return oResult;
        }
		#endregion // Business Methods

	}
}
