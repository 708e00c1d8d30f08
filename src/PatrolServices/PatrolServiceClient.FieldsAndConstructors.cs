namespace K9PatrolManage.PatrolServices {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PatrolServiceClient : System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>, K9PatrolManage.PatrolServices.IPatrolService {
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPlanListItemFromTableByIDDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPlanListItemFromTableByIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlanListItemFromTableByIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetMetaTypePlansDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetMetaTypePlansDelegate;
        
        private System.Threading.SendOrPostCallback onGetMetaTypePlansCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetRowPlanDetailDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetRowPlanDetailDelegate;
        
        private System.Threading.SendOrPostCallback onGetRowPlanDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetRowPlanFeedBackDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetRowPlanFeedBackDelegate;
        
        private System.Threading.SendOrPostCallback onGetRowPlanFeedBackCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPlanFeedBackDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPlanFeedBackDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlanFeedBackCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginImportRowPlanToTableDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndImportRowPlanToTableDelegate;
        
        private System.Threading.SendOrPostCallback onImportRowPlanToTableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDeleteRowPlanFromTableDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDeleteRowPlanFromTableDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteRowPlanFromTableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginAssignPointRowPlanDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndAssignPointRowPlanDelegate;
        
        private System.Threading.SendOrPostCallback onAssignPointRowPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetFlowNameCodeListDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetFlowNameCodeListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFlowNameCodeListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginInsertLinePlanRowDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndInsertLinePlanRowDelegate;
        
        private System.Threading.SendOrPostCallback onInsertLinePlanRowCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetLinePointsDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetLinePointsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLinePointsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetAllEventLinkWordsDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetAllEventLinkWordsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllEventLinkWordsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetCaseLinksDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetCaseLinksDelegate;
        
        private System.Threading.SendOrPostCallback onGetCaseLinksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPointPlanEventLinkInfosDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPointPlanEventLinkInfosDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointPlanEventLinkInfosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDropPlanTypeByNameDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDropPlanTypeByNameDelegate;
        
        private System.Threading.SendOrPostCallback onDropPlanTypeByNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginModifyFlowDescriptionDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndModifyFlowDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onModifyFlowDescriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginCreateAreaPlanDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndCreateAreaPlanDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAreaPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetAreaPlanListDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetAreaPlanListDelegate;
        
        private System.Threading.SendOrPostCallback onGetAreaPlanListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginAssignAreaPlanDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndAssignAreaPlanDelegate;
        
        private System.Threading.SendOrPostCallback onAssignAreaPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginUpdateAreaPlanDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndUpdateAreaPlanDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAreaPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDeleteAreaPlanDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDeleteAreaPlanDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAreaPlanCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetAbnormitiesDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetAbnormitiesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAbnormitiesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDeleteAbnormityDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDeleteAbnormityDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAbnormityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginManageAbnormityDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndManageAbnormityDelegate;
        
        private System.Threading.SendOrPostCallback onManageAbnormityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPatrolManStatisticsDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPatrolManStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPatrolManStatisticsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginCommitTraceDeleteDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndCommitTraceDeleteDelegate;
        
        private System.Threading.SendOrPostCallback onCommitTraceDeleteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginAddPatrolMenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndAddPatrolMenDelegate;
        
        private System.Threading.SendOrPostCallback onAddPatrolMenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginUploadPatrolManPhotoDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndUploadPatrolManPhotoDelegate;
        
        private System.Threading.SendOrPostCallback onUploadPatrolManPhotoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDownloadPatrolManPhotoDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDownloadPatrolManPhotoDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadPatrolManPhotoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginEditPatrolMenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndEditPatrolMenDelegate;
        
        private System.Threading.SendOrPostCallback onEditPatrolMenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDelPatrolMenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDelPatrolMenDelegate;
        
        private System.Threading.SendOrPostCallback onDelPatrolMenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPatrolMenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPatrolMenDelegate;
        
        private System.Threading.SendOrPostCallback onGetPatrolMenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPatrolMen_BY_IDDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPatrolMen_BY_IDDelegate;
        
        private System.Threading.SendOrPostCallback onGetPatrolMen_BY_IDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginAddPhoneDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndAddPhoneDelegate;
        
        private System.Threading.SendOrPostCallback onAddPhoneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginEditPhoneDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndEditPhoneDelegate;
        
        private System.Threading.SendOrPostCallback onEditPhoneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginDelPhoneDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndDelPhoneDelegate;
        
        private System.Threading.SendOrPostCallback onDelPhoneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPhoneDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPhoneDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhoneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginSetPatrolPhoneDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndSetPatrolPhoneDelegate;
        
        private System.Threading.SendOrPostCallback onSetPatrolPhoneCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetCurrentUserDeptDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetCurrentUserDeptDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentUserDeptCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetAllPatrolDeptDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetAllPatrolDeptDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPatrolDeptCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetUsedPatrolMenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetUsedPatrolMenDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsedPatrolMenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetAllCurLocationDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetAllCurLocationDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllCurLocationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetCurLoctionDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetCurLoctionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurLoctionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetHisLoctionDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetHisLoctionDelegate;
        
        private System.Threading.SendOrPostCallback onGetHisLoctionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginSendPatrolMessageDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndSendPatrolMessageDelegate;
        
        private System.Threading.SendOrPostCallback onSendPatrolMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetHisErrorDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetHisErrorDelegate;
        
        private System.Threading.SendOrPostCallback onGetHisErrorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetDataBaseTypeDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetDataBaseTypeDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataBaseTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetOpeResultDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetOpeResultDelegate;
        
        private System.Threading.SendOrPostCallback onGetOpeResultCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetXmlDataSetDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetXmlDataSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetXmlDataSetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginExecuteCreateProcessDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndExecuteCreateProcessDelegate;
        
        private System.Threading.SendOrPostCallback onExecuteCreateProcessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPatrolMetaTypesDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPatrolMetaTypesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPatrolMetaTypesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetTableColumnsDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetTableColumnsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTableColumnsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPlanListFromTableDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPlanListFromTableDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlanListFromTableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginGetPlanListFromTableByPatrolManIDDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndGetPlanListFromTableByPatrolManIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlanListFromTableByPatrolManIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<K9PatrolManage.PatrolServices.IPatrolService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        private System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> getPlanListItemFromTableByIDCompleted;
        
        private System.EventHandler<GetMetaTypePlansCompletedEventArgs> getMetaTypePlansCompleted;
        
        private System.EventHandler<GetRowPlanDetailCompletedEventArgs> getRowPlanDetailCompleted;
        
        private System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> getRowPlanFeedBackCompleted;
        
        private System.EventHandler<GetPlanFeedBackCompletedEventArgs> getPlanFeedBackCompleted;
        
        private System.EventHandler<ImportRowPlanToTableCompletedEventArgs> importRowPlanToTableCompleted;
        
        private System.EventHandler<DeleteRowPlanFromTableCompletedEventArgs> deleteRowPlanFromTableCompleted;
        
        private System.EventHandler<AssignPointRowPlanCompletedEventArgs> assignPointRowPlanCompleted;
        
        private System.EventHandler<GetFlowNameCodeListCompletedEventArgs> getFlowNameCodeListCompleted;
        
        private System.EventHandler<InsertLinePlanRowCompletedEventArgs> insertLinePlanRowCompleted;
        
        private System.EventHandler<GetLinePointsCompletedEventArgs> getLinePointsCompleted;
        
        private System.EventHandler<GetAllEventLinkWordsCompletedEventArgs> getAllEventLinkWordsCompleted;
        
        private System.EventHandler<GetCaseLinksCompletedEventArgs> getCaseLinksCompleted;
        
        private System.EventHandler<GetPointPlanEventLinkInfosCompletedEventArgs> getPointPlanEventLinkInfosCompleted;
        
        private System.EventHandler<DropPlanTypeByNameCompletedEventArgs> dropPlanTypeByNameCompleted;
        
        private System.EventHandler<ModifyFlowDescriptionCompletedEventArgs> modifyFlowDescriptionCompleted;
        
        private System.EventHandler<CreateAreaPlanCompletedEventArgs> createAreaPlanCompleted;
        
        private System.EventHandler<GetAreaPlanListCompletedEventArgs> getAreaPlanListCompleted;
        
        private System.EventHandler<AssignAreaPlanCompletedEventArgs> assignAreaPlanCompleted;
        
        private System.EventHandler<UpdateAreaPlanCompletedEventArgs> updateAreaPlanCompleted;
        
        private System.EventHandler<DeleteAreaPlanCompletedEventArgs> deleteAreaPlanCompleted;
        
        private System.EventHandler<GetAbnormitiesCompletedEventArgs> getAbnormitiesCompleted;
        
        private System.EventHandler<DeleteAbnormityCompletedEventArgs> deleteAbnormityCompleted;
        
        private System.EventHandler<ManageAbnormityCompletedEventArgs> manageAbnormityCompleted;
        
        private System.EventHandler<GetPatrolManStatisticsCompletedEventArgs> getPatrolManStatisticsCompleted;
        
        private System.EventHandler<CommitTraceDeleteCompletedEventArgs> commitTraceDeleteCompleted;
        
        private System.EventHandler<AddPatrolMenCompletedEventArgs> addPatrolMenCompleted;
        
        private System.EventHandler<UploadPatrolManPhotoCompletedEventArgs> uploadPatrolManPhotoCompleted;
        
        private System.EventHandler<DownloadPatrolManPhotoCompletedEventArgs> downloadPatrolManPhotoCompleted;
        
        private System.EventHandler<EditPatrolMenCompletedEventArgs> editPatrolMenCompleted;
        
        private System.EventHandler<DelPatrolMenCompletedEventArgs> delPatrolMenCompleted;
        
        private System.EventHandler<GetPatrolMenCompletedEventArgs> getPatrolMenCompleted;
        
        private System.EventHandler<GetPatrolMen_BY_IDCompletedEventArgs> getPatrolMen_BY_IDCompleted;
        
        private System.EventHandler<AddPhoneCompletedEventArgs> addPhoneCompleted;
        
        private System.EventHandler<EditPhoneCompletedEventArgs> editPhoneCompleted;
        
        private System.EventHandler<DelPhoneCompletedEventArgs> delPhoneCompleted;
        
        private System.EventHandler<GetPhoneCompletedEventArgs> getPhoneCompleted;
        
        private System.EventHandler<SetPatrolPhoneCompletedEventArgs> setPatrolPhoneCompleted;
        
        private System.EventHandler<GetCurrentUserDeptCompletedEventArgs> getCurrentUserDeptCompleted;
        
        private System.EventHandler<GetAllPatrolDeptCompletedEventArgs> getAllPatrolDeptCompleted;
        
        private System.EventHandler<GetUsedPatrolMenCompletedEventArgs> getUsedPatrolMenCompleted;
        
        private System.EventHandler<GetAllCurLocationCompletedEventArgs> getAllCurLocationCompleted;
        
        private System.EventHandler<GetCurLoctionCompletedEventArgs> getCurLoctionCompleted;
        
        private System.EventHandler<GetHisLoctionCompletedEventArgs> getHisLoctionCompleted;
        
        private System.EventHandler<SendPatrolMessageCompletedEventArgs> sendPatrolMessageCompleted;
        
        private System.EventHandler<GetHisErrorCompletedEventArgs> getHisErrorCompleted;
        
        private System.EventHandler<GetDataBaseTypeCompletedEventArgs> getDataBaseTypeCompleted;
        
        private System.EventHandler<GetOpeResultCompletedEventArgs> getOpeResultCompleted;
        
        private System.EventHandler<GetXmlDataSetCompletedEventArgs> getXmlDataSetCompleted;
        
        private System.EventHandler<ExecuteCreateProcessCompletedEventArgs> executeCreateProcessCompleted;
        
        private System.EventHandler<GetPatrolMetaTypesCompletedEventArgs> getPatrolMetaTypesCompleted;
        
        private System.EventHandler<GetTableColumnsCompletedEventArgs> getTableColumnsCompleted;
        
        private System.EventHandler<GetPlanListFromTableCompletedEventArgs> getPlanListFromTableCompleted;
        
        private System.EventHandler<GetPlanListFromTableByPatrolManIDCompletedEventArgs> getPlanListFromTableByPatrolManIDCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompleted;
        
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompleted;
        
        public PatrolServiceClient() {
        }
        
        public PatrolServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("无法设置 CookieContainer。请确保绑定包含 HttpCookieContainerBindingElement。");
                }
            }
        }
        
        public event System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> GetPlanListItemFromTableByIDCompleted {
            add {
                System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> curEventHandler;
                inEventHandler = this.getPlanListItemFromTableByIDCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> newEventHandler = ((System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs>)(System.Delegate.Combine(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getPlanListItemFromTableByIDCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
            remove {
                System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> curEventHandler;
                inEventHandler = this.getPlanListItemFromTableByIDCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs> newEventHandler = ((System.EventHandler<GetPlanListItemFromTableByIDCompletedEventArgs>)(System.Delegate.Remove(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getPlanListItemFromTableByIDCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
        }
        
        public event System.EventHandler<GetMetaTypePlansCompletedEventArgs> GetMetaTypePlansCompleted {
            add {
                System.EventHandler<GetMetaTypePlansCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMetaTypePlansCompletedEventArgs> curEventHandler;
                inEventHandler = this.getMetaTypePlansCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetMetaTypePlansCompletedEventArgs> newEventHandler = ((System.EventHandler<GetMetaTypePlansCompletedEventArgs>)(System.Delegate.Combine(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getMetaTypePlansCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
            remove {
                System.EventHandler<GetMetaTypePlansCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMetaTypePlansCompletedEventArgs> curEventHandler;
                inEventHandler = this.getMetaTypePlansCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetMetaTypePlansCompletedEventArgs> newEventHandler = ((System.EventHandler<GetMetaTypePlansCompletedEventArgs>)(System.Delegate.Remove(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getMetaTypePlansCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
        }
        
        public event System.EventHandler<GetRowPlanDetailCompletedEventArgs> GetRowPlanDetailCompleted {
            add {
                System.EventHandler<GetRowPlanDetailCompletedEventArgs> inEventHandler;
                System.EventHandler<GetRowPlanDetailCompletedEventArgs> curEventHandler;
                inEventHandler = this.getRowPlanDetailCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetRowPlanDetailCompletedEventArgs> newEventHandler = ((System.EventHandler<GetRowPlanDetailCompletedEventArgs>)(System.Delegate.Combine(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getRowPlanDetailCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
            remove {
                System.EventHandler<GetRowPlanDetailCompletedEventArgs> inEventHandler;
                System.EventHandler<GetRowPlanDetailCompletedEventArgs> curEventHandler;
                inEventHandler = this.getRowPlanDetailCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetRowPlanDetailCompletedEventArgs> newEventHandler = ((System.EventHandler<GetRowPlanDetailCompletedEventArgs>)(System.Delegate.Remove(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getRowPlanDetailCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
        }
        
        public event System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> GetRowPlanFeedBackCompleted {
            add {
                System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> inEventHandler;
                System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> curEventHandler;
                inEventHandler = this.getRowPlanFeedBackCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> newEventHandler = ((System.EventHandler<GetRowPlanFeedBackCompletedEventArgs>)(System.Delegate.Combine(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getRowPlanFeedBackCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
            remove {
                System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> inEventHandler;
                System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> curEventHandler;
                inEventHandler = this.getRowPlanFeedBackCompleted;
                do {
                    curEventHandler = inEventHandler;
                    System.EventHandler<GetRowPlanFeedBackCompletedEventArgs> newEventHandler = ((System.EventHandler<GetRowPlanFeedBackCompletedEventArgs>)(System.Delegate.Remove(curEventHandler, value)));
                    inEventHandler = System.Threading.Interlocked.CompareExchange(ref this.getRowPlanFeedBackCompleted, newEventHandler, curEventHandler);
                }
                while ((inEventHandler != curEventHandler));
            }
        }
    }
}
