/*
 * Holds three public string fields, each initialized empty rather than null.
 */
using System;
using System.Windows.Forms;

namespace Demo
{
    public class ClientData
    {
        public String rowArray = "";
        public String selectedItem = "";
        public string barCode = "";
    }
}
