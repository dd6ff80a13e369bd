/*
 * Declares a node-distance heuristic delegate and an AMF reader contract.
 */
namespace Cartography
{
    public delegate double Heuristic(Node NodeToEvaluate, Node TargetNode);
}

namespace FluorineFx.IO.Readers
{
    internal interface IAMFReader
    {
        object ReadData(AMFReader reader);
    }
}
