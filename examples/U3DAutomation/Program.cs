using System.Reflection;
using VelmeDor.U3DAutomation;

namespace VelmeDor.U3DAutomation.Example
{
    // Does the engine's part and no more: creates the component and calls its private Start once.
    public static class Program
    {
        public static void Main()
        {
            U3DAutomationBehaviour behaviour = new U3DAutomationBehaviour();
            typeof(U3DAutomationBehaviour).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);
        }
    }
}
