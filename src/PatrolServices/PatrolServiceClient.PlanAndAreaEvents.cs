namespace K9PatrolManage.PatrolServices {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<IPatrolService>, IPatrolService {
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPlanFeedBackCompletedEventArgs> GetPlanFeedBackCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.ImportRowPlanToTableCompletedEventArgs> ImportRowPlanToTableCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.DeleteRowPlanFromTableCompletedEventArgs> DeleteRowPlanFromTableCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.AssignPointRowPlanCompletedEventArgs> AssignPointRowPlanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetFlowNameCodeListCompletedEventArgs> GetFlowNameCodeListCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.InsertLinePlanRowCompletedEventArgs> InsertLinePlanRowCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetLinePointsCompletedEventArgs> GetLinePointsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetAllEventLinkWordsCompletedEventArgs> GetAllEventLinkWordsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetCaseLinksCompletedEventArgs> GetCaseLinksCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPointPlanEventLinkInfosCompletedEventArgs> GetPointPlanEventLinkInfosCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.DropPlanTypeByNameCompletedEventArgs> DropPlanTypeByNameCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.ModifyFlowDescriptionCompletedEventArgs> ModifyFlowDescriptionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.CreateAreaPlanCompletedEventArgs> CreateAreaPlanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetAreaPlanListCompletedEventArgs> GetAreaPlanListCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.AssignAreaPlanCompletedEventArgs> AssignAreaPlanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.UpdateAreaPlanCompletedEventArgs> UpdateAreaPlanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.DeleteAreaPlanCompletedEventArgs> DeleteAreaPlanCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetAbnormitiesCompletedEventArgs> GetAbnormitiesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.DeleteAbnormityCompletedEventArgs> DeleteAbnormityCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.ManageAbnormityCompletedEventArgs> ManageAbnormityCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.GetPatrolManStatisticsCompletedEventArgs> GetPatrolManStatisticsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.CommitTraceDeleteCompletedEventArgs> CommitTraceDeleteCompleted;
        
        /// <remarks/>
        public event System.EventHandler<K9PatrolManage.PatrolServices.AddPatrolMenCompletedEventArgs> AddPatrolMenCompleted;
    }
}
