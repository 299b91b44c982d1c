// Stand-in for AutoCAD: loads a plug-in as NETLOAD does and runs the commands typed at it.
using System;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.Runtime
{
	public class CommandMethodAttribute : Attribute
	{
		public string GlobalName;
		public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
	}
}
namespace Autodesk.AutoCAD.EditorInput
{
	public class PromptResult { public string StringResult; }
	public class Editor
	{
		public PromptResult GetString(string message)
		{
			Console.Write(message);
			return new PromptResult { StringResult = Console.ReadLine() ?? "" };
		}
		public void WriteMessage(string message) => Console.Write(message);
	}
}
namespace Autodesk.AutoCAD.ApplicationServices
{
	public class Document
	{
		public string Name;
		public Editor Editor = new Editor();
	}
	public class DocumentCollection
	{
		public Document MdiActiveDocument = new Document { Name = "Drawing1.dwg" };
		public Document Open(string fileName, bool forReadOnly) => File.Exists(fileName) ? new Document { Name = fileName } : throw new FileNotFoundException(fileName);
	}
	public static class Application
	{
		public static DocumentCollection DocumentManager = new DocumentCollection();
		/// <summary>
		/// Reads an environment variable, where AutoCAD reads its own system variables.
		/// </summary>
		public static object GetSystemVariable(string name) => Environment.GetEnvironmentVariable(name);
		static void Main(string[] args)
		{
			Type[] types = Assembly.LoadFrom(args[0]).GetTypes();
			while (true)
			{
				Console.Write(DocumentManager.MdiActiveDocument.Name + " Command: ");
				string line = Console.ReadLine();
				if (line == null) return;
				foreach (Type type in types)
					foreach (MethodInfo method in type.GetMethods())
						if (string.Equals(method.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName, line, StringComparison.OrdinalIgnoreCase))
							method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), null);
			}
		}
	}
}
