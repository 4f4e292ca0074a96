/*
 * Base for the per-mode feed models that an RSSWidgetModel switches between. Each subclass names
 * its ViewMode, and the widget calls EndView on the outgoing model and BeginView on the incoming
 * one. The hooks and Dispose are empty here, so subclasses supply any behaviour.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.WebService.RSSWebUtils;
using Simply.Domain.LearnSystem.Common;

namespace Simply.Domain.LearnSystem.RSS
{    
    public abstract class RSSViewModelBase : LearnSystemModel, IDisposable
    {        
        private RSSWidgetModel m_widgetModel;

        public RSSViewModelBase(RSSWidgetModel widgetModel)
        {
            m_widgetModel = widgetModel;
        }

        public RSSFeedsModel RSSFeedsModel
        {
            get { return WidgetModel.RSSFeedsModel; }
        }

        protected RSSWidgetModel WidgetModel
        {
            get { return m_widgetModel; }
        }

        public abstract RSSWidgetModel.ViewModeEnum ViewMode
        {
            get;
        }

        public virtual void Dispose()
        {
        }

        public virtual void BeginView()
        {
        }

        public virtual void EndView()
        {
        }

        public virtual void SwitchToNormalView()
        {
            // Resets the widget to Normal only when this model's mode is the active one, so a
            // model that is not in view leaves the mode alone.
            if (WidgetModel.ViewMode == ViewMode)
            {
                WidgetModel.ViewMode = RSSWidgetModel.ViewModeEnum.Normal; 
            }
        }
    }
}
