/*
 * Enums for how an auto-login form is located and how it is submitted.
 */
using System;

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
