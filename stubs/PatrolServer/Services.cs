// Part of the replacement for the module's server: the one place where the SOAP services and the
// handler classes of their operations are registered.
using K9PatrolManage.EventService;
using K9PatrolManage.PatrolServices;
using PatrolServer.Events;
using PatrolServer.Patrol;
using PatrolServer.Soap;

namespace PatrolServer
{
    public static class Services
    {
        public static SoapServices Create(PatrolDb db)
        {
            SoapServices soap = new SoapServices();
            soap.Add("PatrolService.svc", typeof(IPatrolService),
                new PlanTypes(db),
                new Plans(db),
                new AreaPlans(db),
                new Flows(db),
                new EventLinks(db),
                new Inspectors(db),
                new Phones(db),
                new Traces(db),
                new Abnormities(db),
                new Statistics(db));
            soap.Add("EventService.svc", typeof(IEventService),
                new Cases(db),
                new Handover(db));
            soap.Add("MemberService.svc", typeof(MapGISClientControl.MemberRuntime.IMemberService), new Member.Members(db));
            return soap;
        }
    }
}
