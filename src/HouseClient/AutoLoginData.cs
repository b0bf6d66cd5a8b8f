using System;
using SHDocVw;
using MSHTML;

namespace HouseClient
{
    public enum AutoLoginFormType
    {
        NameOrId,
        Index
    }

    public enum AutoLoginSubmitType
    {
        Submit,
        Text,
        Button,
        Image,
        Function
    }
}
