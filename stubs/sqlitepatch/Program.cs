// Build-time tool, run by src/MvcApplication1/MvcApplication1.csproj (not a stand-in for a package): adapts the
// served System.Data.SQLite.EF6 1.0.115.5 to the served System.Data.SQLite 2.0.4 over the system's libsqlite3,
// which runs the same on x86 and arm64. It changes two spots, and nothing else:
// 1. SQLiteProviderManifest calls SQLiteConnection.ParseConnectionString(string, bool, bool), which 2.0.4 has only
//    with a fourth bool (strict): the call gets false for it.
// 2. DmlSqlGenerator reads back inserted rows with last_rows_affected(), a function only the Windows SQLite.Interop
//    has; libsqlite3 has changes() for the same count.
// Usage: sqlitepatch <System.Data.SQLite.EF6.dll in> <System.Data.SQLite.dll 2.0.4> <System.Data.SQLite.EF6.dll out>
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

var ef6 = ModuleDefinition.ReadModule(args[0]);
var parse = ef6.ImportReference(ModuleDefinition.ReadModule(args[1]).GetType("System.Data.SQLite.SQLiteConnection")
    .Methods.Single(m => m.Name == "ParseConnectionString" && m.Parameters.Count == 4));
foreach (var body in ef6.GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody).Select(m => m.Body))
{
    foreach (var i in body.Instructions.ToList())
    {
        if (i.Operand is MethodReference m && m.Name == "ParseConnectionString")
        {
            body.GetILProcessor().InsertBefore(i, Instruction.Create(OpCodes.Ldc_I4_0));
            i.Operand = parse;
        }
        if (i.Operand is string s && s.Contains("last_rows_affected()"))
            i.Operand = s.Replace("last_rows_affected()", "changes()");
    }
}
ef6.Write(args[2]);
