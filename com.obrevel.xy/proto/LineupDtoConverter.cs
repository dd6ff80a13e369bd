/*
 * Copies a lineup between its protobuf message form and the module DTO form, in both directions.
 * fillFrom reads a proto message into a module LineupDto. It first hands the target to the
 * GeneralResponse converter for the parent part, then rebuilds the first and bench lists one
 * element at a time through LineupPetDtoConverter. fillInto goes the other way: it creates the
 * parent message if it is absent and appends converted pets to the message's existing lists.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class LineupDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.dto.LineupDto target, LineupDto source)
			{
				// Both arguments are checked before any field is touched, so a null argument
				// throws ArgumentNullException and leaves target unchanged; the text given is
				// passed as the parameter name.
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// When the proto has no parent part, the GeneralResponse fields of target keep
				// whatever values they held.
				if (source.parentLineupDto != null) {
					global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom (target, source.parentLineupDto);
				}

				// Each element becomes a new module LineupPetDto. target.first is replaced rather
				// than extended, so its earlier contents are dropped.
				if (source.first != null) {
					List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> ();
					target.first = aaaa;
					foreach (var firstIter in source.first) {
						global::com.obrevel.xy.modules.pet.dto.LineupPetDto LineupPetDtoIter = new global::com.obrevel.xy.modules.pet.dto.LineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.LineupPetDtoConverter.fillFrom (LineupPetDtoIter, firstIter);
						aaaa.Add (LineupPetDtoIter);
					}
				} else {
					// A null source list still produces an empty list, so target.first is never
					// null after this call.
					List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> ();
					target.first = aaaa;
				}

				// bench follows the same rule as first: a new list, converted element by element,
				// or an empty list when the source has none.
				if (source.bench != null) {
					List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> ();
					target.bench = aaaa;
					foreach (var benchIter in source.bench) {
						global::com.obrevel.xy.modules.pet.dto.LineupPetDto LineupPetDtoIter = new global::com.obrevel.xy.modules.pet.dto.LineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.LineupPetDtoConverter.fillFrom (LineupPetDtoIter, benchIter);
						aaaa.Add (LineupPetDtoIter);
					}
				} else {
					List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> aaaa = new List<global::com.obrevel.xy.modules.pet.dto.LineupPetDto> ();
					target.bench = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.dto.LineupDto source, LineupDto target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}
				
				// The parent message is created on demand so that
				// GeneralResponseConverter.fillInto always has an object to write into.
				if (target.parentLineupDto == null) {
					target.parentLineupDto = new global::com.obrevel.xy.proto.GeneralResponse ();
				}
				global::com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto (source, target.parentLineupDto);

				// Converted pets are appended to target.first with Add, so that list must already
				// exist and its existing entries stay. For example, filling one target twice from
				// a two-pet lineup leaves four entries.
				if (source.first != null) {
					foreach (var firstIter in source.first) {
						com.obrevel.xy.proto.LineupPetDto LineupPetDtoIter = new com.obrevel.xy.proto.LineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.LineupPetDtoConverter.fillInto (firstIter, LineupPetDtoIter);
						target.first.Add (LineupPetDtoIter);
					}
				}

				// bench is appended to in the same way, so a null source list adds nothing and
				// keeps the message's current bench.
				if (source.bench != null) {
					foreach (var benchIter in source.bench) {
						com.obrevel.xy.proto.LineupPetDto LineupPetDtoIter = new com.obrevel.xy.proto.LineupPetDto ();
						global::com.obrevel.xy.proto.ProtobufConverterNet.LineupPetDtoConverter.fillInto (benchIter, LineupPetDtoIter);
						target.bench.Add (LineupPetDtoIter);
					}
				}
			}
		}
	}
}
