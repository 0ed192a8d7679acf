// Stand-in for the runtime's core modules (GeneXus.Core.genexus.*, GeneXus.Metadata): the log, the
// environment, the client information and the class loader.
using System;
using System.Configuration;
using System.Reflection;
using GeneXus.Application;

namespace GeneXus.Core.genexus.common
{
   /// <summary>The log: a message is written to the console when its level (1 fatal … 5 debug) is
   /// within the setting "LogLevel" (0, the default, writes nothing).</summary>
   public class SdtLog
   {
      private const int ErrorLevel = 2;
      private const int DebugLevel = 5;

      public SdtLog(IGxContext context) { }

      private static int Level
      {
         get
         {
            int.TryParse(ConfigurationManager.AppSettings["LogLevel"], out int level);
            return level;
         }
      }

      public bool isdebugenabled() => Level >= DebugLevel;
      public bool iserrorenabled() => Level >= ErrorLevel;

      public void write(string message, string topic, int level) => write(message, topic, level, "");
      public void write(string message, string topic, int level, object data) => write(message, topic, level, data, false);

      public void write(string message, string topic, int level, object data, bool stackTrace)
      {
         if (level <= Level)
            Console.WriteLine("[" + topic + "] " + message + (data == null || data as string == "" ? "" : " " + data));
      }
   }

   public class SdtRuntime
   {
      public SdtRuntime(IGxContext context) { }
      public string getenvironmentvariable(string name) => Environment.GetEnvironmentVariable(name) ?? "";
   }
}

namespace GeneXus.Core.genexus.client
{
   /// <summary>The client's device: its id is the header "DeviceId" of the request (none without one).</summary>
   public class SdtClientInformation
   {
      private readonly IGxContext context;
      public SdtClientInformation(IGxContext context) { this.context = context; }
      public string gxTpr_Id => new GeneXus.Http.Server.GxHttpRequest(context).GetHeader("DeviceId");
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      /// <summary>Creates nameSpace.className (from the named assembly, else from those loaded) and calls its method.</summary>
      public static object Execute(string assemblyName, string nameSpace, string className, object[] constructorArgs, string methodName, object[] args)
      {
         string fullName = nameSpace + "." + className;
         Type type = null;
         try
         {
            type = Assembly.Load(assemblyName).GetType(fullName);
         }
         catch (System.IO.IOException)
         {
         }
         if (type == null)
         {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
               type = assembly.GetType(fullName);
               if (type != null)
                  break;
            }
         }
         if (type == null)
            throw new TypeLoadException("Class not found: " + fullName);
         object target = Activator.CreateInstance(type, constructorArgs);
         return type.InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, target, args);
      }
   }
}
