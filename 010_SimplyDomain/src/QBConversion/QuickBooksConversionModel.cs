/*
 * Wraps a QuickBooksToSimplyAdapter for the conversion wizard. ConnectToCompanyAsync creates the
 * adapter from the conversion parameters' data path and IIF file path, subscribes to its three
 * progress events and starts connecting. Most other methods forward straight to that adapter, so
 * they need ConnectToCompanyAsync or the QBToSimplyAdapter setter to have run first. Each adapter
 * progress event is passed on through ConversionAsyncHelper.SendConversionEvent to this model's
 * matching subscribers, with the original sender and arguments.
 */
using System;
using System.Runtime.CompilerServices;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using System.Windows.Forms;


namespace Simply.Domain.QBConversion
{
	public class QuickBooksConversionModel
	{
		private QuickBooksToSimplyAdapter m_qbToSimAdapter;

		private CachingProgressHandler m_cachingProgress;
		private CachingProgressHandler m_loadingProgress;
		private ImportProgressHandler m_mappingProgress;

		/// <summary>
		/// Always the shared parameters instance, not a copy held by this model.
		/// </summary>
		public QuickBooksConversionParameters Parameters
		{
			get
			{
				return QuickBooksConversionParameters.Instance();
			}
		}
		
		public QuickBooksToSimplyAdapter QBToSimplyAdapter
		{
			get
			{
				return this.m_qbToSimAdapter;
			}
			set
			{
				this.m_qbToSimAdapter = value;
			}
		}
		
		public event CachingProgressHandler CachingProgress
		{
			// Synchronized accessors lock on this instance while handlers are combined or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_cachingProgress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_cachingProgress -= value;
			}
		}
		
		public event CachingProgressHandler LoadingProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_loadingProgress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_loadingProgress -= value;
			}
		}
		
		public event ImportProgressHandler MappingProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_mappingProgress += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_mappingProgress -= value;
			}
		}
		
		// The constructor.
		public QuickBooksConversionModel()
		{
		}
		
		public void LoadAllEntitiesAsync()
		{
			this.m_qbToSimAdapter.LoadAllEntitiesAsync();
		}
		
		public void CloseCompany()
		{
			// Does nothing when no adapter has been created; otherwise the QuickBooks company is
			// closed before the Simply company.
			if (m_qbToSimAdapter != null)
			{
				this.m_qbToSimAdapter.CloseQBCompany();
				this.m_qbToSimAdapter.CloseSimplyCompany();
			}
		}
		
		public void ConnectToCompanyAsync()
		{
			// Each call creates a new adapter and subscribes this model's handlers to it before
			// connecting, so no progress event from the connection is missed.
			m_qbToSimAdapter = new QuickBooksToSimplyAdapter(this.Parameters.DataPath, this.Parameters.IIFFilePath);
			m_qbToSimAdapter.CachingProgress += new CachingProgressHandler(this.QbToSimAdapter_CachingProgress);
			m_qbToSimAdapter.LoadingProgress += new CachingProgressHandler(this.QbToSimAdapter_LoadingProgress);
			m_qbToSimAdapter.MappingProgress += new ImportProgressHandler(this.QbToSimAdapter_MappingProgress);

			m_qbToSimAdapter.ConnectToCompanyAsync();
		}

		public bool IsCompanyReplaceable(string filePath)
		{
			return m_qbToSimAdapter.IsCompanyReplaceable(filePath);
		}
		
		public void MapAllEntities(IntPtr handle)
		{
			// The window handle is stored on the adapter before mapping starts, so MapAllEntities
			// can use it.
			m_qbToSimAdapter.WizardHandle = handle;
			m_qbToSimAdapter.MapAllEntities();
		}
		
		public int GetEntityRecordCount(string entity)
		{
			return m_qbToSimAdapter.GetEntityRecordCount(entity);
		}
		
		/// <summary>
		/// Forwards the adapter's sender and arguments unchanged to the CachingProgress
		/// subscribers.
		/// </summary>
		private void QbToSimAdapter_CachingProgress(object sender, CachingStatusEventArgs e)
		{
			ConversionAsyncHelper.SendConversionEvent(this.m_cachingProgress, new object[]
				                                                                {
					                                                                sender,
					                                                                e
				                                                                });
		}
		
		/// <summary>
		/// Forwards loading progress to the LoadingProgress subscribers in the same way.
		/// </summary>
		private void QbToSimAdapter_LoadingProgress(object sender, DataCachingProgressEventArgs e)
		{
			ConversionAsyncHelper.SendConversionEvent(this.m_loadingProgress, new object[]
				                                                                {
					                                                                sender,
					                                                                e
				                                                                });
		}
		
		/// <summary>
		/// Forwards mapping progress to the MappingProgress subscribers in the same way.
		/// </summary>
		private void QbToSimAdapter_MappingProgress(object sender, ImportProgressEventArgs e)
		{
			ConversionAsyncHelper.SendConversionEvent(this.m_mappingProgress, new object[]
				{
					sender,
					e
				});
		}
	}
}
