using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melvidor.IO.Implementation;

[Serializable]
[DesignerCategory("code")]
[GeneratedCode("xsd", "2.0.50727.3038")]
[DebuggerStepThrough]
public class CT_Actions
{
    private CT_ActionInvoke[] actioninvokeField;

    [XmlElement("actioninvoke")]
    public CT_ActionInvoke[] actioninvoke
    {
        get
        {
            return actioninvokeField;
        }
        set
        {
            actioninvokeField = value;
        }
    }

    public CT_Actions()
    {
    }
}
