// The library's example, its start: it does the host's part (fills GlobalModel.ListBranches from
// BranchLogic.GetAllBranches), then creates the named QuataTor logic class, parses each further
// argument as JSON into the method's parameter type, awaits the call and prints the result as JSON.
//   dotnet run --project example -- <LogicClass> <Method> [json ...]
//   dotnet run --project example -- LoginLogic Login '{"User_Name":"admin","User_Password":"Admin12345","Live_IP":"yes"}'
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using ELROLIA_Models.Global;
using QuataTor.Global;

internal static class Program
{
    private static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, WriteIndented = true, Converters = { new JsonStringEnumConverter() } };

    private static async Task<int> Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: <LogicClass> <Method> [json ...]");
            return 2;
        }
        GlobalModel.ListBranches = await new BranchLogic().GetAllBranches();

        Type type = typeof(BranchLogic).Assembly.GetTypes().FirstOrDefault(t => t.Name == args[0] && t.Namespace.StartsWith("QuataTor"));
        if (type == null)
        {
            Console.Error.WriteLine("No logic class " + args[0]);
            return 2;
        }
        object logic = Activator.CreateInstance(type);
        // Public methods of the class and of its interfaces (for explicit implementations), with as
        // many parameters as there are arguments; the first whose arguments all parse is called.
        var methods = type.GetMethods().Concat(type.GetInterfaces().SelectMany(i => i.GetMethods()))
            .Where(m => m.Name == args[1] && m.GetParameters().Length == args.Length - 2);
        foreach (MethodInfo method in methods)
        {
            object[] values = Parse(method.GetParameters(), args.Skip(2).ToArray());
            if (values == null)
                continue;
            var task = (Task)method.Invoke(logic, values);
            await task;
            object result = task.GetType().GetProperty("Result")?.GetValue(task);
            Console.WriteLine(JsonSerializer.Serialize(result, Json));
            return 0;
        }
        Console.Error.WriteLine("No method " + args[0] + "." + args[1] + " takes these " + (args.Length - 2) + " arguments");
        return 2;
    }

    /// <summary>
    /// Each argument as JSON of its parameter's type (a string may also be given without quotes);
    /// null when one does not parse.
    /// </summary>
    private static object[] Parse(ParameterInfo[] parameters, string[] args)
    {
        var values = new object[args.Length];
        for (int i = 0; i < args.Length; i++)
        {
            Type t = parameters[i].ParameterType;
            try
            {
                values[i] = t == typeof(string) && !args[i].StartsWith("\"") ? args[i] : JsonSerializer.Deserialize(args[i], t, Json);
            }
            catch (Exception)
            {
                return null;
            }
        }
        return values;
    }
}
