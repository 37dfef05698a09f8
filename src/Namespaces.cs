// Namespaces that using lines of the program name and that hold nothing of their own.
namespace Norletec.Devices.Protocols.Scripts { }
namespace Norletec.Msg { }
