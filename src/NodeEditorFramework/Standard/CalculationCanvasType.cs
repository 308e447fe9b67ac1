/*
 * Calculation node canvas whose Traversal is a CanvasCalculator, created in OnCreate and recreated
 * by ValidateSelf whenever it is found null.
 */
using UnityEngine;

namespace NodeEditorFramework.Standard
{
    [NodeCanvasType("Calculation")]
    public class CalculationCanvasType : NodeCanvas
    {
        public override string canvasName { get { return "Calculation Canvas"; } }

        protected override void OnCreate()
        {
            Traversal = new CanvasCalculator(this);
        }

        public void OnEnable()
        {
        }

        protected override void ValidateSelf()
        {
            if (Traversal == null)
                Traversal = new CanvasCalculator(this);
        }
    }
}
