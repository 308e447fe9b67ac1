/*
 * Quest action that compares two integers from its node data and picks the next action from the
 * node's success or fail output. SetActionConnection evaluates the comparison when the graph is
 * linked, not when the action runs, and stores the action whose node is connected to the chosen
 * knob. Execute only logs and finishes at once.
 */
using System.Collections.Generic;
using System.Linq;
using DRARITEC.NodeQuestSystem.Nodes.AdditionalTypes;
using DRARITEC.NodeQuestSystem.Nodes.Comparators;
using NodeEditorFramework;
using UniRx;
using UnityEngine;

namespace DRARITEC.NodeQuestSystem.QuestActions.Comparators
{
    public class SimpleComparatorAction : QuestAction<Data.Comparators.SimpleComparatorData, SimpleComparatorNode>, ICompare
    {
        public SimpleComparatorAction()
        {

        }

        public override Node BaseNode => Node;

        public override void Init(Node actioNode)
        {
            Node = actioNode as SimpleComparatorNode;
        }
        

        protected override void Execute()
        {
            Debug.Log("Simple Comparator Action");
            FinishExecution();
        }

        public override void SetActionConnection(List<BaseQuestAction> actions)
        {
            var outPutKnobs = new List<ConnectionKnob>()
            {
                Node.OutputKnobSuccess,
                Node.OutputKnobFail
            };
            // The connected node is dereferenced without a null check, so the chosen output knob
            // is expected to be connected.
            var connectedNode = Node.GetConnectedNode(GetOuputKnobByCompare(outPutKnobs));
            foreach (var baseQuestAction in actions)
            {
                if (baseQuestAction.BaseNode.NodeGuid == connectedNode.NodeGuid)
                {
                    NexAction = baseQuestAction;
                    return;
                }
            }
        }



        public override void StartExecution()
        {
            base.StartExecution();
            Execute();
        }

        public ValueConnectionKnob GetOuputKnobByCompare(List<ConnectionKnob> outputKnobs)
        {
            // After filtering to output knobs, index 0 is success and index 1 is fail, following
            // the order of the list built in SetActionConnection.
            var knobs = outputKnobs.Where(x => x.direction == Direction.Out).ToList();
            var compare = Compare(Node.QuestData);
            // For example, Bigger with ValueToCompare 5 and Value 3 gives true and returns the
            // success knob; Equal with 5 and 3 gives false and returns the fail knob.
            return compare ? knobs[0] as ValueConnectionKnob : knobs[1] as ValueConnectionKnob;
        }
        
        private bool Compare(Data.Comparators.SimpleComparatorData data)
        {
            switch (data.CompareIntType)
            {
                case CompareIntType.Bigger:
                    return data.ValueToCompare > data.Value;
                case CompareIntType.Less:
                    return data.ValueToCompare < data.Value;
                case CompareIntType.Equal:
                    return data.ValueToCompare == data.Value;
            }
            // Any CompareIntType other than Bigger, Less or Equal counts as a failed comparison.
            return false;
        }
    }
}
