/*
 * Plain record for one node: position X, temperature T and global equation index.
 */
using System;

namespace FEMSolid
{
    [Serializable]
    public class OneDHeatTransferNode
    {
        public double X;
        public double T;
        public int Connectivity;
    }
}
