/*
 * Swaps Console output for a StringWriter, calls the behaviour's private Start through reflection
 * as the engine would, and expects exactly one logged line saying automation isn't included.
 */
using System;
using System.IO;
using System.Reflection;
using VelmeDor.U3DAutomation;
using Xunit;

namespace VelmeDor.U3DAutomation.Tests
{
    public class U3DAutomationBehaviourTests
    {
        [Fact]
        public void StartLogsThatAutomationIsNotIncluded()
        {
            StringWriter log = new StringWriter();
            TextWriter output = Console.Out;
            Console.SetOut(log);
            try
            {
                U3DAutomationBehaviour behaviour = new U3DAutomationBehaviour();
                typeof(U3DAutomationBehaviour).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);
            }
            finally
            {
                // Restored in finally so a throwing Start can't leave Console writing into this
                // test's buffer.
                Console.SetOut(output);
            }

            Assert.Equal("U3DAutomation is not included in this build." + Environment.NewLine, log.ToString());
        }
    }
}
