using System;
using ProtoBuf;

namespace HouseClient
{
    /// <summary>
    /// The ProtoMember numbers are the wire tags from the definition above; renumbering breaks
    /// reading of existing messages.
    /// </summary>
    [ProtoContract]
    public class ReqContextItem
    {
    //info format
/*
 *	<itemDef name="CMD" num="1" type="string" required="true" />
	<itemDef name="SubCmd" num="2" type="string" required="true"/>
	<itemDef name="Content" num="3" type="string" required="true"/>
	<itemDef name="Time" num="4" type="int" required="true"/> 
	<itemDef name="args" num="5" type="array" required="true"/>	
	<itemDef name="sendType" num="6" type="uint" required="false" default="2"/>	
	<itemDef name="dataType" num="7" type="uint" required="true"/>	
	<itemDef name="retryCount" num="8" type="int" required="false" default="0"/>	
	<itemDef name="timeOut" num="9" type="int" required="false" default="0"/>	
	<itemDef name="isEncrypt" num="10" type="bool" required="false" default="false"/>		
*/

        [ProtoMember(1)]
        public string cmd = null;
        [ProtoMember(2)]
        public string subCmd = null;
        [ProtoMember(3)]
        public string content = null;
        [ProtoMember(4)]
        public int time = 0;
        [ProtoMember(5)]
        public Array args;
        /// <summary>
        /// Default 2 matches the sendType default in the definition.
        /// </summary>
        [ProtoMember(6)]
        public int sendType = 2;
        [ProtoMember(7)]
        public int dataType;
        [ProtoMember(8)]
        public int retryCount = 0;
        [ProtoMember(9)]
        public int timeOut = 0;
        [ProtoMember(10)]
        public bool isEncrypt;
    }
}
