// Namespaces that the program's files name in using directives but that hold none of the
// classes they use (every class they use is in garreLix). Declared empty so the usings resolve.
namespace garlaTecBiz.Data { }
namespace garlaTecBiz.Functions { }
namespace garlaTecBiz.Sale { }
namespace garlaTecBiz.Sys { }
namespace iDelPiBiz { }
namespace Model.Communication { }
namespace Model.DataEntities.Operations.FinAcc { }
namespace Model.DataEntities.Operations.Inventory { }
namespace Model.DataEntities.Operations.ProjCost { }
namespace Model.DataEntities.Operations.Setup { }
namespace ad { }
namespace tortaRo { }
namespace garreLix.Utility { }
