// Namespaces that the program's using lines name, and that hold nothing of their own.
namespace Norletec.Data { }
namespace Norletec.Framework.Bases { }
namespace Norletec.Framework.Controls.ListView { }
namespace Norletec.Framework.Extensions { }
namespace Norletec.Framework.Linq { }
namespace Norletec.Instruments.Adx { }
namespace Norletec.Instruments.Framework { }
namespace Norletec.Collections { }
namespace Norletec.Text { }
