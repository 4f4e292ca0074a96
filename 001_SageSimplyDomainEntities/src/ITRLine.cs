using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Entity for Inventory Transfer Line
	/// </summary>
	public class ITRLine : SimplyEntity
	{

		#region constructors

		/// <summary>
		/// Builds a new parentless ITRLine.
		/// </summary>
		public ITRLine() : base()
		{
            // Every constructor sets the same merge rule, so a new constructor should set it as
            // well.
            MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Builds an ITRLine.
		/// </summary>
		/// <param name="parent">The parent ITracksChanges (used for change-tracking and merging). The supplied parent will be the new ITRLine's Parent.</param>
		/// <param name="parentPropertyName">The property name on the parent that returns the new ITRLine. (This is used for change-tracking and merging)</param>
		public ITRLine(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Builds an ITRLine.
		/// </summary>
		/// <param name="parent">The parent ITracksChanges (used for change-tracking and merging). The supplied parent will be the new ITRLine's Parent.</param>
		/// <param name="parentPropertyName">The property name on the parent that returns the new ITRLine. (This is used for change-tracking and merging)</param>
		/// <param name="dho">The DHO to use for this new ITRLine.</param>
		public ITRLine(ITracksChanges parent, string parentPropertyName, ITRLineDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is typed as ITRLineDHO, so the cast in MyDHO holds for an entity built this
			// way.
			SetDHO(dho);
            MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Builds a new parentless ITRLine
		/// </summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		public ITRLine(int iTRecId, 
		               short lineNum)
		{
			// The key goes straight into the DHO, bypassing PrePropertySet and PostPropertySet, so
			// creating a line by key raises no change events.
			MyDHO.ITRecId = iTRecId;
			MyDHO.LineNum = lineNum;
			MergeRule = TableMergeRule.None;
		}
		#endregion constructors

		#region methods

		/// <summary>
		/// Retrieves the DHO for this Entity.
		/// </summary>
		protected ITRLineDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Throws InvalidCastException if DHO holds anything other than an ITRLineDHO.
				return ((ITRLineDHO) DHO);					
			}
		}

		/// <summary>
		/// The current KeyInfo object of this entity.
		/// </summary>
		public KeyInfo<ITRLineKey> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (KeyInfo<ITRLineKey>)MyDHO.Key; }
		}

		/// <summary>
		/// Retrieves the DLO for this Entity.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{ 
			get
			{
				return(ITRLineDLO.Instance);					
			}
		}

		/// <summary>
		/// Gets / sets the parent this new ITRLine should use.
		/// This can be used to change the parent of this entity.
		/// </summary>
		public virtual int ITRecId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.ITRecId;
			}
			set
			{
				// Comparing first means an unchanged value raises no events and records no change.
				if (this.ITRecId != value)
				{
					PrePropertySet("ITRecId", this.ITRecId, value);
					// The finally keeps PostPropertySet paired with PrePropertySet even when the
					// DHO assignment throws.
					try
					{
						// Changing ITRecId moves the line to a different parent record. It is part
						// of the key, so it also changes which row Load reads.
						MyDHO.ITRecId = value;
					}
					finally
					{
						PostPropertySet("ITRecId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property ITRecId

		/// <summary>
		/// Gets / sets the line number of this ITRLine within its parent.
		/// </summary>
		public virtual short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.LineNum;
			}
			set
			{
				// LineNum is a short, so line numbers range from -32768 to 32767.
				if (this.LineNum != value)
				{
					PrePropertySet("LineNum", this.LineNum, value);
					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property LineNum


		/// <summary>
		/// The length limit is only declared by the attribute. The setter stores longer strings
		/// without checking them.
		/// </summary>
		[ValidateStringLength(MaxLength=ITRLine.LENGTH_SOURCE)]
		public virtual string Source
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Source;
			}
			set
			{
				// For strings, != compares by value and handles null on either side.
				if (this.Source != value)
				{
					PrePropertySet("Source", this.Source, value);
					try
					{
						MyDHO.Source = value;
					}
					finally
					{
						PostPropertySet("Source", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Source

		public virtual int InventId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.InventId;
			}
			set
			{
				if (this.InventId != value)
				{
					PrePropertySet("InventId", this.InventId, value);
					try
					{
						MyDHO.InventId = value;
					}
					finally
					{
						PostPropertySet("InventId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property InventId

		public virtual int AcctId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.AcctId;
			}
			set
			{
				if (this.AcctId != value)
				{
					PrePropertySet("AcctId", this.AcctId, value);
					try
					{
						MyDHO.AcctId = value;
					}
					finally
					{
						PostPropertySet("AcctId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property AcctId

		public virtual double Qty
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Qty;
			}
			set
			{
				// NaN never equals itself, so assigning NaN passes this check every time and
				// raises events even when Qty is already NaN. The same holds for every double
				// property here.
				if (this.Qty != value)
				{
					PrePropertySet("Qty", this.Qty, value);
					try
					{
						MyDHO.Qty = value;
					}
					finally
					{
						PostPropertySet("Qty", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Qty

		public virtual double Price
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Price;
			}
			set
			{
				if (this.Price != value)
				{
					PrePropertySet("Price", this.Price, value);
					try
					{
						MyDHO.Price = value;
					}
					finally
					{
						PostPropertySet("Price", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Price

		public virtual double Amt
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Amt;
			}
			set
			{
				if (this.Amt != value)
				{
					PrePropertySet("Amt", this.Amt, value);
					try
					{
						MyDHO.Amt = value;
					}
					finally
					{
						PostPropertySet("Amt", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Amt

		public virtual double Cost
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Cost;
			}
			set
			{
				if (this.Cost != value)
				{
					PrePropertySet("Cost", this.Cost, value);
					try
					{
						MyDHO.Cost = value;
					}
					finally
					{
						PostPropertySet("Cost", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Cost

		public virtual double Rev
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Rev;
			}
			set
			{
				if (this.Rev != value)
				{
					PrePropertySet("Rev", this.Rev, value);
					try
					{
						MyDHO.Rev = value;
					}
					finally
					{
						PostPropertySet("Rev", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Rev

		public virtual bool TsfIn
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.TsfIn;
			}
			set
			{
				if (this.TsfIn != value)
				{
					PrePropertySet("TsfIn", this.TsfIn, value);
					try
					{
						MyDHO.TsfIn = value;
					}
					finally
					{
						PostPropertySet("TsfIn", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property TsfIn

		public virtual bool VarLine
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.VarLine;
			}
			set
			{
				if (this.VarLine != value)
				{
					PrePropertySet("VarLine", this.VarLine, value);
					try
					{
						MyDHO.VarLine = value;
					}
					finally
					{
						PostPropertySet("VarLine", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property VarLine

		public virtual bool Reversal
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Reversal;
			}
			set
			{
				if (this.Reversal != value)
				{
					PrePropertySet("Reversal", this.Reversal, value);
					try
					{
						MyDHO.Reversal = value;
					}
					finally
					{
						PostPropertySet("Reversal", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Reversal

		public virtual bool Service
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.Service;
			}
			set
			{
				if (this.Service != value)
				{
					PrePropertySet("Service", this.Service, value);
					try
					{
						MyDHO.Service = value;
					}
					finally
					{
						PostPropertySet("Service", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property Service

		public virtual int AcctDptId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.AcctDptId;
			}
			set
			{
				if (this.AcctDptId != value)
				{
					PrePropertySet("AcctDptId", this.AcctDptId, value);
					try
					{
						MyDHO.AcctDptId = value;
					}
					finally
					{
						PostPropertySet("AcctDptId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property AcctDptId

		public virtual int InvLocId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.InvLocId;
			}
			set
			{
				if (this.InvLocId != value)
				{
					PrePropertySet("InvLocId", this.InvLocId, value);
					try
					{
						MyDHO.InvLocId = value;
					}
					finally
					{
						PostPropertySet("InvLocId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property InvLocId

		public virtual bool DefPrc
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.DefPrc;
			}
			set
			{
				if (this.DefPrc != value)
				{
					PrePropertySet("DefPrc", this.DefPrc, value);
					try
					{
						MyDHO.DefPrc = value;
					}
					finally
					{
						PostPropertySet("DefPrc", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property DefPrc

		public virtual int PrcListId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.PrcListId;
			}
			set
			{
				if (this.PrcListId != value)
				{
					PrePropertySet("PrcListId", this.PrcListId, value);
					try
					{
						MyDHO.PrcListId = value;
					}
					finally
					{
						PostPropertySet("PrcListId", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property PrcListId

		public virtual double BasePrice
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.BasePrice;
			}
			set
			{
				if (this.BasePrice != value)
				{
					PrePropertySet("BasePrice", this.BasePrice, value);
					try
					{
						MyDHO.BasePrice = value;
					}
					finally
					{
						PostPropertySet("BasePrice", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property BasePrice

		public virtual double LineDisc
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.LineDisc;
			}
			set
			{
				if (this.LineDisc != value)
				{
					PrePropertySet("LineDisc", this.LineDisc, value);
					try
					{
						MyDHO.LineDisc = value;
					}
					finally
					{
						PostPropertySet("LineDisc", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property LineDisc

		public virtual bool DefBsPric
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return MyDHO.DefBsPric;
			}
			set
			{
				if (this.DefBsPric != value)
				{
					PrePropertySet("DefBsPric", this.DefBsPric, value);
					try
					{
						MyDHO.DefBsPric = value;
					}
					finally
					{
						PostPropertySet("DefBsPric", value); //Note: Invokes events on the parent if available.
					}
				} //end if !=
			} //end set
		} //end property DefBsPric

		/// <summary>
		/// This command locks the key generation table and gets the next PID (primary ID)
		/// </summary>
		/// <returns>The primary ID</returns>
		public override int LockNextPID()
		{
			// Both PID calls go through the shared global operation from ConnectionManager, not a
			// per-entity connection.
			return ITRLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// This command gets the next PID (primary ID)
		/// </summary>
		/// <returns>The primary ID</returns>
		public override int GetNextPID()
		{
			return ITRLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Checks to see if the save is supported by this database.
		/// </summary>
		/// <returns><b>true</b> if the save is supported. <b>false</b> otherwise</returns>
		public override bool IsStatusChanged()
		{
			return ITRLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Gets a new empty instance of the ITRLine
		/// </summary>
		/// <returns>A new empty instance of ITRLine</returns>
		public override SimplyEntity CreateInstance()
		{
			// The new line is parentless and its key fields hold default values until they are
			// set.
			return new ITRLine();
		}

		/// <summary>
		/// Creates a new DHO for this Entity.
		/// </summary>
		/// <returns>The new DHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ITRLineDHO();
		}

		/// <summary>
		/// Loads the object from the database.
		/// </summary>
		/// <returns>
		/// <b>true</b> if the load was successful.
		/// <b>false</b> if the load was unsuccessful. This can
		/// happen if the record does not exist in the database.
		/// Any other load related problem will result in a 
		/// DatabaseException being thrown.
		/// </returns>
		public override bool Load()
		{
			// Uses the key currently in the DHO, so a key changed through the setters loads a
			// different row.
			bool success = this.Load( MyDHO.ITRecId, MyDHO.LineNum);
			if( success )
			{
				PostPropertySet("", null); // clears the prior values in real-time events, like change-tracking
			}
			return success;
		}
		
		/// <summary>
		/// Loads an ITRLine and all of its children.
		/// </summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		/// <returns>true, if an ITRLine was found.</returns>
		public bool LoadWithChildren(int iTRecId, 
		                             short lineNum )
		{
			// The key has the same two parts, header id then line number, as Load and DoesExist.
			return LoadWithChildren( new KeyInfo<ITRLineKey>(new ITRLineKey(iTRecId, 
		                                                                 lineNum)));
		}

		#region IPersistable Members

		/// <summary>
		/// Rejects any and all pending  changes that
		/// have been made to this object.
		/// </summary>
		public override void RejectChanges()
		{
			// Only defers to the base. m_lotList is not part of the rejected state.
			base.RejectChanges();
		}

		#endregion // IPersistable Members

		/// <summary>
		/// Overriden by child classes to do any specific resetting needed when
		/// ResetAsAdded is called.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			//Clear out the Key field(s):
			base.ResetAsAddedInternal();
			// The key is cleared on the DHO directly, after the base reset, so no change events
			// fire for it.
			MyDHO.ITRecId = 0;
			MyDHO.LineNum = 0;
		}
		
		/// <summary>
		/// Merges from disk.
		/// </summary>
		/// <param name="fromDisk">This is an object of the same
		/// type as this object.</param>
		/// <param name="throwIfMergeRequired">If true, we will throw if a merge
		/// is required.  If false, we will not throw.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			ITRLine typedFrom = fromDisk as ITRLine;
			// A null or foreign-typed argument ends the merge before any field is read or written.
			if( typedFrom == null )
			{
				// Note: This branch will normally not occur, because of the check done
				// by the caller:
				throw new MergePropertyException("ITRLine", // entity name pretty string
					 "none", // property name pretty string
					 this, // our object (Value A)
					 null); // from disk (Value B)
			}
			object originalFieldValue;

			// Original values are looked up by the same property-name strings passed to
			// PrePropertySet, so a renamed property must be renamed in both places.
			bool originalExists = GetOriginalFieldValue( "ITRecId", out originalFieldValue
				);
			// With no recorded original the field counts as unchanged in memory, so any difference
			// on disk is taken over without a conflict check.
			if( ! originalExists ) originalFieldValue = this.ITRecId;
			// Each field is merged three ways. The original is the value the field held before any
			// in-memory change, or the current value when none was recorded. If the disk copy
			// still equals that original, disk did not change the field and the in-memory value is
			// kept.
			if( ! object.Equals( originalFieldValue, typedFrom.ITRecId ) )
			{
				// Reaching this branch means the disk copy changed the field. A recorded original
				// means memory changed it too, which is a conflict unless both sides ended on the
				// same value. For example, original Qty 5, memory 7 and disk 9 throws, while
				// memory 9 and disk 9 passes and the assignment below does nothing.
				if( originalExists && !this.ITRecId.Equals(typedFrom.ITRecId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"ITRecId",
						this.ITRecId,
						typedFrom.ITRecId);
				}
				// The disk value goes through the public setter, so PrePropertySet and
				// PostPropertySet fire exactly as they would for a user edit.
				this.ITRecId = typedFrom.ITRecId;
			}
			originalExists = GetOriginalFieldValue( "LineNum", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.LineNum;
			if( ! object.Equals( originalFieldValue, typedFrom.LineNum ) )
			{
				if( originalExists && !this.LineNum.Equals(typedFrom.LineNum  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"LineNum",
						this.LineNum,
						typedFrom.LineNum);
				}
				this.LineNum = typedFrom.LineNum;
			}
			originalExists = GetOriginalFieldValue( "Source", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.Source;
			if( ! object.Equals( originalFieldValue, typedFrom.Source ) )
			{
				// object.Equals is used instead of Source.Equals because either string may be
				// null.
				if( originalExists && !object.Equals(this.Source, typedFrom.Source  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Source",
						this.Source,
						typedFrom.Source);
				}
				this.Source = typedFrom.Source;
			}
			originalExists = GetOriginalFieldValue( "InventId", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.InventId;
			if( ! object.Equals( originalFieldValue, typedFrom.InventId ) )
			{
				if( originalExists && !this.InventId.Equals(typedFrom.InventId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"InventId",
						this.InventId,
						typedFrom.InventId);
				}
				this.InventId = typedFrom.InventId;
			}
			originalExists = GetOriginalFieldValue( "AcctId", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.AcctId;
			if( ! object.Equals( originalFieldValue, typedFrom.AcctId ) )
			{
				if( originalExists && !this.AcctId.Equals(typedFrom.AcctId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"AcctId",
						this.AcctId,
						typedFrom.AcctId);
				}
				this.AcctId = typedFrom.AcctId;
			}
			originalExists = GetOriginalFieldValue( "Qty", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.Qty;
			if( ! object.Equals( originalFieldValue, typedFrom.Qty ) )
			{
				if( originalExists && !this.Qty.Equals(typedFrom.Qty  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Qty",
						this.Qty,
						typedFrom.Qty);
				}
				this.Qty = typedFrom.Qty;
			}
			originalExists = GetOriginalFieldValue( "Price", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.Price;
			if( ! object.Equals( originalFieldValue, typedFrom.Price ) )
			{
				if( originalExists && !this.Price.Equals(typedFrom.Price  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Price",
						this.Price,
						typedFrom.Price);
				}
				this.Price = typedFrom.Price;
			}
			originalExists = GetOriginalFieldValue( "Amt", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.Amt;
			if( ! object.Equals( originalFieldValue, typedFrom.Amt ) )
			{
				if( originalExists && !this.Amt.Equals(typedFrom.Amt  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Amt",
						this.Amt,
						typedFrom.Amt);
				}
				this.Amt = typedFrom.Amt;
			}
			originalExists = GetOriginalFieldValue( "Cost", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.Cost;
			if( ! object.Equals( originalFieldValue, typedFrom.Cost ) )
			{
				if( originalExists && !this.Cost.Equals(typedFrom.Cost  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Cost",
						this.Cost,
						typedFrom.Cost);
				}
				this.Cost = typedFrom.Cost;
			}
			originalExists = GetOriginalFieldValue( "Rev", out originalFieldValue );
			if( ! originalExists ) originalFieldValue = this.Rev;
			if( ! object.Equals( originalFieldValue, typedFrom.Rev ) )
			{
				if( originalExists && !this.Rev.Equals(typedFrom.Rev  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Rev",
						this.Rev,
						typedFrom.Rev);
				}
				this.Rev = typedFrom.Rev;
			}
			originalExists = GetOriginalFieldValue( "TsfIn", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.TsfIn;
			if( ! object.Equals( originalFieldValue, typedFrom.TsfIn ) )
			{
				if( originalExists && !this.TsfIn.Equals(typedFrom.TsfIn  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"TsfIn",
						this.TsfIn,
						typedFrom.TsfIn);
				}
				this.TsfIn = typedFrom.TsfIn;
			}
			originalExists = GetOriginalFieldValue( "VarLine", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.VarLine;
			if( ! object.Equals( originalFieldValue, typedFrom.VarLine ) )
			{
				if( originalExists && !this.VarLine.Equals(typedFrom.VarLine  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"VarLine",
						this.VarLine,
						typedFrom.VarLine);
				}
				this.VarLine = typedFrom.VarLine;
			}
			originalExists = GetOriginalFieldValue( "Reversal", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.Reversal;
			if( ! object.Equals( originalFieldValue, typedFrom.Reversal ) )
			{
				if( originalExists && !this.Reversal.Equals(typedFrom.Reversal  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Reversal",
						this.Reversal,
						typedFrom.Reversal);
				}
				this.Reversal = typedFrom.Reversal;
			}
			originalExists = GetOriginalFieldValue( "Service", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.Service;
			if( ! object.Equals( originalFieldValue, typedFrom.Service ) )
			{
				if( originalExists && !this.Service.Equals(typedFrom.Service  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"Service",
						this.Service,
						typedFrom.Service);
				}
				this.Service = typedFrom.Service;
			}
			originalExists = GetOriginalFieldValue( "AcctDptId", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.AcctDptId;
			if( ! object.Equals( originalFieldValue, typedFrom.AcctDptId ) )
			{
				if( originalExists && !this.AcctDptId.Equals(typedFrom.AcctDptId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"AcctDptId",
						this.AcctDptId,
						typedFrom.AcctDptId);
				}
				this.AcctDptId = typedFrom.AcctDptId;
			}
			originalExists = GetOriginalFieldValue( "InvLocId", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.InvLocId;
			if( ! object.Equals( originalFieldValue, typedFrom.InvLocId ) )
			{
				if( originalExists && !this.InvLocId.Equals(typedFrom.InvLocId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"InvLocId",
						this.InvLocId,
						typedFrom.InvLocId);
				}
				this.InvLocId = typedFrom.InvLocId;
			}
			originalExists = GetOriginalFieldValue( "DefPrc", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.DefPrc;
			if( ! object.Equals( originalFieldValue, typedFrom.DefPrc ) )
			{
				if( originalExists && !this.DefPrc.Equals(typedFrom.DefPrc  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"DefPrc",
						this.DefPrc,
						typedFrom.DefPrc);
				}
				this.DefPrc = typedFrom.DefPrc;
			}
			originalExists = GetOriginalFieldValue( "PrcListId", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.PrcListId;
			if( ! object.Equals( originalFieldValue, typedFrom.PrcListId ) )
			{
				if( originalExists && !this.PrcListId.Equals(typedFrom.PrcListId  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"PrcListId",
						this.PrcListId,
						typedFrom.PrcListId);
				}
				this.PrcListId = typedFrom.PrcListId;
			}
			originalExists = GetOriginalFieldValue( "BasePrice", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.BasePrice;
			if( ! object.Equals( originalFieldValue, typedFrom.BasePrice ) )
			{
				if( originalExists && !this.BasePrice.Equals(typedFrom.BasePrice  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"BasePrice",
						this.BasePrice,
						typedFrom.BasePrice);
				}
				this.BasePrice = typedFrom.BasePrice;
			}
			originalExists = GetOriginalFieldValue( "LineDisc", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.LineDisc;
			if( ! object.Equals( originalFieldValue, typedFrom.LineDisc ) )
			{
				if( originalExists && !this.LineDisc.Equals(typedFrom.LineDisc  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"LineDisc",
						this.LineDisc,
						typedFrom.LineDisc);
				}
				this.LineDisc = typedFrom.LineDisc;
			}
			originalExists = GetOriginalFieldValue( "DefBsPric", out originalFieldValue
				);
			if( ! originalExists ) originalFieldValue = this.DefBsPric;
			if( ! object.Equals( originalFieldValue, typedFrom.DefBsPric ) )
			{
				if( originalExists && !this.DefBsPric.Equals(typedFrom.DefBsPric  ) )
				{
					throw new MergePropertyException("ITRLine", // entity name pretty string
						"DefBsPric",
						this.DefBsPric,
						typedFrom.DefBsPric);
				}
				this.DefBsPric = typedFrom.DefBsPric;
			}
			// Runs only after every column has been merged, so it sees the merged values. A
			// conflict thrown above means it never runs.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		/// <summary>
		/// Constructs a new Entity (of the same type as this Entity) and loads it with data
		/// from the database. The new entity will be bound to the same database row as the current 
		/// entity. This will allow you to compare the "disk" and 
		/// "memory" versions of the entity. This method is used in the Merge code. Note that you 
		/// *must* override this method in every subclass.
		/// </summary>
		/// <returns>Service-layer Entity object representing the data on "disk" for this key,
		/// or <b>null</b> if the row is not found.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// A fresh parentless entity, so loading the disk copy raises no events on this
			// entity's parent.
			ITRLine newEntity = new ITRLine() ;
			// Following is the call to use to load a new 
			//  Entity based on the current DB, but with the same key.
			newEntity.LoadByKey( this.DHO.Key );
			// Returns whatever the load left in newEntity; it is not replaced by null here.
			return newEntity;
		}
		/// <summary>
		/// Calls an overload of Load; See Entity.Load for more on the return value of this method.
		/// </summary>
		/// <param name="keyInfo"></param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// Calls base.Load rather than this class's Load overloads. The disk copy therefore
			// skips the PostPropertySet("", null) reset those overloads perform.
			base.Load( keyInfo );
		}

		#endregion //methods

		#region static methods

		/// <summary>
		/// Deletes all the Entities from the database which match an empty filter (all entities).
		/// </summary>
		/// <returns>The number of deleted entities.</returns>
		public static int DeleteAll()
		{
			int count = 0;
			try
			{	
				// Uses the shared global operation, so it runs inside whatever transaction that
				// operation is carrying.
				count = ITRLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the DatabaseException reaches the caller. Outside one it is
				// handled here and 0 is returned, which looks the same as deleting nothing.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}
		
		/// <summary>
		/// Counts all the Entities matching an empty filter in the database.
		/// </summary>
		/// <returns>The number of counted entities.</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{	
				// The count is a long, so it is not limited to int range.
				count = ITRLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Outside a transaction a handled failure returns 0, which looks the same as an
				// empty table.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}
		
		/// <summary>
		/// Checks to see if any rows at all exist in this Database table.
		/// </summary>
		/// <returns><b>true</b> if the table contains records. <b>false</b> otherwise</returns>
		public static bool DoesAnyExist()
		{
			bool wereThereAny = false;			
			try
			{	
				// Only asks whether any row exists; no entity is loaded.
				wereThereAny = ITRLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Outside a transaction a handled failure returns false, which looks the same as
				// an empty table.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}			
			return wereThereAny;
		}
		
		/// <summary>
		/// Deletes the row for the corresponding Entity from the database.
		/// </summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		public static void Delete(int iTRecId, 
		                          short lineNum)
		{
			try
			{	
				// A one-element key array, so exactly one line, identified by header id and line
				// number, is targeted.
				ITRLineDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<ITRLineKey>(
					new ITRLineKey(iTRecId, 
					               lineNum))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Outside a transaction a failed delete is handled here, and the method returns
				// normally as if it had succeeded.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Loads the object from the database.
		/// </summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		/// <returns>
		/// <b>true</b> if the load was successful.
		/// <b>false</b> if the load was unsuccessful. This can
		/// happen if the record does not exist in the database.
		/// Any other load related problem will result in a 
		/// DatabaseException being thrown.
		/// </returns>
		public bool Load(int iTRecId, 
		                          short lineNum)
		{
			// TryLoad reports a missing row as false instead of throwing. LoadExists below is the
			// throwing form.
			bool success = TryLoad(new KeyInfo<ITRLineKey>(new ITRLineKey( iTRecId, 
		                                                               lineNum)));
			// On failure the prior values are left in place, so pending change tracking survives a
			// missed load.
			if( success )
			{
				PostPropertySet("", null); // clears the prior values in real-time events, like change-tracking
			}
			return success;
		}

		///<summary>
		///This method loads an ITRLine based on the KeyInfo; It will
		///throw an exception if the key does not exist.
		///</summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		public void LoadExists(int iTRecId, 
		                       short lineNum)
		{
			// This will throw if the Load fails:
			base.Load( new KeyInfo<ITRLineKey>(new ITRLineKey( iTRecId, 
		                                                    lineNum) ) );
			// Reached only when base.Load did not throw.
			PostPropertySet("", null); // clears the prior values in real-time events, like change-tracking
		}

		/// <summary>
		/// This directly (without loading the Entity) checks to see if an Entity exists in the database.
		/// </summary>
		/// <param name="iTRecId"></param>
		/// <param name="lineNum"></param>
		/// <returns>True if the Entity exists, false otherwise.</returns>
		public static bool DoesExist(int iTRecId, 
		                                      short lineNum )
		{
			bool doesItExist = false;
			try
			{
				// Checks by key alone, so no entity is built and no events fire.
				doesItExist = Entity.DoesEntityExist(new KeyInfo<ITRLineKey>(new ITRLineKey( iTRecId, 
		                                                                 lineNum)),
					ITRLineDLO.Instance, ConnectionManager.Instance.GlobalOperation ); 
			}
			catch (DatabaseException ex)
			{
				// We do not rethrow if we are not in a transaction.  We just go right
				// ahead and deal with the problem in the default manner; If we do
				// rethrow the exception, the DALRONO system does not get a chance to properly
				// reset itself:
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				// After handling, false is returned, so a lookup that failed reads as a row that
				// does not exist.
				DomainExceptionHandler.HandleException(ex);
			}
			return doesItExist;
		}

		/// <summary>
		/// Delete the specific entities out of the database decided by the filter
		/// </summary>
		/// <param name="filter">The filter representing which entities should be
		/// deleted.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Whatever the filter selects is deleted in one call. The number deleted is not
				// returned.
				ITRLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Outside a transaction a failed filtered delete is handled here, and the caller
				// sees a normal return.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}
		
		/// <summary>
		/// Event that is fired after the save method of ITRLine has finished execution.
		/// This event is declared static and fires on any ITRLine that got saved.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler
			ITRLineSaved
		{
			add
			{
				// Handlers are registered against typeof(ITRLine) rather than an instance, so one
				// subscription hears saves of every ITRLine.
				AddStaticSavedEventHandler( value, typeof(ITRLine) );
			}
			remove
			{
				// Removal must use the same handler instance that was added.
				RemoveStaticSavedEventHandler( value, typeof(ITRLine) );
			}
		}
		
		/// <summary>
		/// Event that is fired after the delete method of ITRLine has finished execution.
		/// This event is declared static and fires on any ITRLine that got deleted.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler
			ITRLineDeleted
		{
			add
			{
				// Registered against the type, like ITRLineSaved, so one subscription hears
				// deletes of every ITRLine.
				AddStaticDeletedEventHandler( value, typeof(ITRLine) );
			}
			remove
			{
				// Removal must use the same handler instance that was added.
				RemoveStaticDeletedEventHandler( value, typeof(ITRLine) );
			}
		}

		#endregion // static methods

		#region hand-written methods

		/// <summary>
		/// The account number attached to this ITR line.  Concatenates AcctId and
		/// AcctDptId into one object.
		/// </summary>
		public IAcctNum AccountNum 
		{
			get
			{
				// A new account object is built from the two ids on every read. Changing it does
				// not alter AcctId or AcctDptId; assign it back through the setter for that.
				return VersionFactoryDomainData.Instance.CreateAccountNum(AcctId,
					AcctDptId);
			}
			set
			{
				// These are two separate property sets, each raising its own events. A null value
				// throws before either id changes. If reading the department id throws, AcctId has
				// already been replaced.
				AcctId = value.AcctNumAsID;
				AcctDptId = AcctNum.GetDepartmentID( value );
			}
		}

		/// <summary>
		/// Kept on the entity rather than in the DHO, so Merge and ResetAsAddedInternal here leave
		/// it untouched.
		/// </summary>
		private InventLotList m_lotList;
		/// <summary>
		/// The lot list associated with this ITR line.
		/// </summary>
		public InventLotList LotList
		{
			get
			{
				// Created on first read. Setting null makes the next read return a new empty list,
				// never null.
				if( m_lotList == null )
					m_lotList = new InventLotList();
				return m_lotList;
			}
			set
			{
				// Any list may be assigned, including one shared with another line, and it is
				// stored as given.
				m_lotList = value;
			}
		}

        /// <summary>
        /// Length of source field.
        /// </summary>
        public const int LENGTH_SOURCE = 52;

		#endregion // hand-written methods

	}
}
