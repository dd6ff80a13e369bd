/*
 * Checks that ProtobufUtilsNet.packIntoData and parseTypedMessageFrom round-trip values. A
 * PlayerActiveDto with one nested event entry and one process entry must come back with equal
 * fields, and a string, a long and a bool must each come back as the same value.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.active.dto;
using ProtobufUtilsNet = com.obrevel.xy.proto.ProtobufUtilsNet;
using Xunit;

public class ProtocolTests
{
	[Fact]
	public void DtoGoesThroughItsMessageAndComesBackEqual()
	{
		PlayerActiveDto dto = new PlayerActiveDto();
		dto.point = 75;
		dto.activeEvents = new List<ActiveEventNotify>();
		dto.activeEvents.Add(new ActiveEventNotify { activeEventId = 3, count = 2, finish = true });
		dto.activeProcesses = new List<ActiveProcessNotify>();
		dto.activeProcesses.Add(new ActiveProcessNotify { activeProcessId = 1, received = true });

		byte[] data = ProtobufUtilsNet.packIntoData(dto);
		// No type is passed to the parse, so the message type has to travel in the bytes. The cast
		// throws if the data decodes as some other type.
		PlayerActiveDto back = (PlayerActiveDto)ProtobufUtilsNet.parseTypedMessageFrom(data);

		Assert.Equal(75, back.point);
		Assert.Equal(3, back.activeEvents[0].activeEventId);
		Assert.Equal(2, back.activeEvents[0].count);
		Assert.True(back.activeEvents[0].finish);
		Assert.Equal(1, back.activeProcesses[0].activeProcessId);
		Assert.True(back.activeProcesses[0].received);
	}

	[Fact]
	public void PrimitivesTravelAsTheirWrappers()
	{
		Assert.Equal("abc", ProtobufUtilsNet.parseTypedMessageFrom(ProtobufUtilsNet.packIntoData("abc")));
		// The 7L literal matters: the parse returns a boxed value, and a boxed long is not equal
		// to an int 7.
		Assert.Equal(7L, ProtobufUtilsNet.parseTypedMessageFrom(ProtobufUtilsNet.packIntoData(7L)));
		Assert.Equal(true, ProtobufUtilsNet.parseTypedMessageFrom(ProtobufUtilsNet.packIntoData(true)));
	}
}
