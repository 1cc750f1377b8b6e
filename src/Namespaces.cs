// Framework namespaces that the module's files import but whose types this module does not use.
namespace Quest.Tuning.Common.DataCollection { }
namespace Quest.Tuning.Common.IndexAnalysis { }
namespace Quest.Tuning.Common.Report { }
namespace Quest.Tuning.Common.TuningPlan.ChangeHistory { }
namespace Quest.Tuning.Oracle.Common.Business { }
namespace Quest.Tuning.Oracle.Common.WorkloadAnalysis { }
namespace Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.GatherIndexes { }
namespace Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.IndexCandidates { }
namespace Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.TuneIndividual { }
namespace Quest.Tuning.Oracle.SQLWorkload.DefaultSchema { }
namespace Quest.Tuning.ResourceStrings { }
namespace Quest.Tuning.Shared.SQLDM { }
