/*
 * Writes domain objects to a binary stream in a fixed field order, which a reader must follow
 * exactly. The constructor first writes a version number. After that, every reference value starts
 * with a bool: false alone means null, and true is followed by the fields. Attribute definitions
 * and attribute constraints are written in full only the first time a writer meets them. Later
 * occurrences carry just the identifier, tracked in _seen_headers for the life of the writer.
 * Subclasses tagged with higher version numbers override the virtual Write methods to add fields
 * after the base layout, and SerializingBinaryWriterFactory picks a class by that number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts;
using Contracts.DocManagement;
using Contracts.Responses;
using System.IO;
using Contracts.Data;
using FileInfo = Contracts.Data.FileInfo;
using System.Reflection;

namespace Contracts.Serialization
{
    /// <summary>
    /// The factory registers this class as version 3 through this attribute, and the same number is
    /// the VERSION default written in the header.
    /// </summary>
    [SerializationVersion(3)]
    [Obfuscation(Exclude = true)]
    public class SerializingBinaryWriter : BinaryWriter
    {
        /// <summary>
        /// Forwards to BinaryWriter.Dispose, which for a writer built with this constructor also
        /// closes the underlying stream.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Header value used when the constructor receives the default version of -1.
        /// </summary>
        private const int VERSION = 3;

        /// <summary>
        /// With the default of -1 the header is VERSION. The versioned subclasses pass their own
        /// number up the chain: SerializingBinaryWriter40002(s) passes 40002 through the 40001
        /// constructor, so the stream starts with 40002.
        /// </summary>
        public SerializingBinaryWriter(Stream s, int version = -1)
            : base(s)
        {
            this._reported_attribs = new HashSet<EntityID>();
            this._version = version;
            if (this._version == -1)
                this._version = VERSION;
            // The version is the first Int32 in the stream, ahead of all object data, so a reader
            // has to consume it before anything else.
            Write(this._version);
        }

        protected int _version = -1;
        private HashSet<EntityID> _reported_attribs;

        /// <summary>
        /// Some data is stored in tables where the data is indexed?
        /// This is used for example by change attribute lists which
        /// are stored in a separate table.  In this case, we only want 
        /// to send the data once during a boot strap so that the other end doesn't have to do auto refresh all over again.
        /// </summary>
        private Dictionary<EntityType, HashSet<EntityID>> _seen_headers = new Dictionary<EntityType, HashSet<EntityID>>();

        #region Serialization Methods
        /// <summary>
        /// Lists write the presence flag, then an Int32 count, then each element with its own flag.
        /// An empty list writes true and 0, which is distinct from the single false written for
        /// null.
        /// </summary>
        public void Write(List<ProjectInfo> projects)
        {
            if (projects == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(projects.Count);
            for (int i = 0; i < projects.Count; i++)
            {
                Write(projects[i]);
            }
        }

        /// <summary>
        /// The order of these calls is the wire format, so reordering, adding or removing a line
        /// changes what a reader must expect. Nested values go through the overload for their
        /// declared type and carry their own flags.
        /// </summary>
        public void Write(ProjectInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.id);
            Write(obj.name);
            Write(obj.description);
            Write(obj.creator_id);
            Write(obj.create_date);
            Write(obj.creator_name);
            Write(obj.attributes);
            Write(obj.always_display_parent);
            Write(obj.inherits_file_naming_rules);
            Write(obj.inherit_permissions);
            Write(obj.parent_project_id);
            Write(obj.num_children);
            Write(obj.num_folders);
            Write(obj.num_td_projects);
        }

        /// <summary>
        /// file_type and preview_state are narrowed to Int16 here, while most other enums in this
        /// writer go out as Int32, so a reader must match each width exactly.
        /// </summary>
        public void Write(FileInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.file_id);
            Write(obj.file_name);
            Write(obj.file_size);
            Write((short)obj.file_type);
            Write(obj.has_file_access);
            Write((short)obj.preview_state);
            Write(obj.has_references);
            Write(obj.latest_version);
            Write(obj.is_link_source);
            Write(obj.link_path);
            Write(obj.link_source_id);
            Write(obj.path);
            Write(obj.version);
            Write(obj.active_check_out);
            Write(obj.active_folder_check_out);
            Write(obj.file_created_utc);
            Write(obj.file_modified_utc);
            Write(obj.folder_id);
            Write(obj.last_change_time);
            Write(obj.last_change_type);
            Write(obj.last_user_name);
            Write(obj.last_user_id);
            Write(obj.file_access);
            Write(obj.attributes);
            Write(obj.change_attribs);
            Write(obj.flattened_parent_attributes);
            Write(obj.display_name);
            // The lock goes through the LockInfo overload, which writes a lone false when nobody
            // holds the lock.
            Write(obj.file_lock);
            Write(obj.is_referenced);
            Write(obj.has_layouts);
            Write(obj.has_folder_references);
        }

        /// <summary>
        /// A LockInfo whose locked_for_id is null produces the same single false as a null
        /// LockInfo, so the two cannot be told apart in the stream.
        /// </summary>
        public void Write(LockInfo info)
        {
            if (info == null)
            {
                Write(false);
                return;
            }
            // has to only be written if the file is actually locked
            if (info.locked_for_id == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(info.locked_for_id);
            // The lock holder type is written as an Int32.
            Write((int)info.locked_for_type);
            Write(info.cosmetic_lock_name);
        }

        public void Write(EmbeddedFileAttribute attrib)
        {
            if (attrib == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(attrib.attribute_id);
            Write(attrib.full_name);
            Write(attrib.property);
            Write(attrib.value);
            Write(attrib.layout);
            Write(attrib.block);
        }

        /// <summary>
        /// Enum settings are written as Int32. PlotDeviceInfo and PageParams are nested records,
        /// each with its own presence flag inside this one.
        /// </summary>
        public void Write(CADPublishSettings settings)
        {
            if (settings == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(settings.ImagesDPI);
            Write(settings.GeometryDPI);
            Write(settings.UseDCTCompression);
            Write((int)settings.ExportFlags);
            Write(settings.PlotDeviceInfo);
            Write(settings.PageParams);
            Write((int)settings.PlotRotation);
            Write(settings.PlotStyleFileID);
            Write((int)settings.OLEFrame);
            Write((int)settings.ImageFrame);
            Write((int)settings.SolidHatchesType);
            Write((int)settings.GradientHatchesType);
            Write((int)settings.OtherHatchesType);
            Write(settings.HatchDPI);
            Write(settings.KeepUnloadedXrefs);
        }

        public void Write(CADPublishPlotDeviceInfo plot_device_info)
        {
            if (plot_device_info == null)
            {
                Write(false);
                return;
            }
            Write(true);
            this.Write(plot_device_info.DeviceName);
            this.Write(plot_device_info.MediaName);
        }

        public void Write(CADPublishPageParams page_params)
        {
            if (page_params == null)
            {
                this.Write(false);
                return;
            }
            this.Write(true);
            this.Write(page_params.PaperWidth);
            this.Write(page_params.PaperHeight);
            this.Write(page_params.LeftMargin);
            this.Write(page_params.RightMargin);
            this.Write(page_params.TopMargin);
            this.Write(page_params.BottomMargin);
        }

        public void Write(DocLayoutReference layout_ref)
        {
            if (layout_ref == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(layout_ref.SourceDrawingPath);
            Write(layout_ref.LayoutName);
            Write(layout_ref.SheetNumber);
        }

        public void Write(DocReference doc_reference)
        {
            if (doc_reference == null)
            {
                this.Write(false);
                return;
            }
            this.Write(true);
            this.Write(doc_reference.file_path);
            this.Write((int)doc_reference.ref_mode);
        }

        /// <summary>
        /// pfh.attribute must not be null, because WriteAttributeHeader has no presence flag and
        /// reads its fields directly. If this writer has already emitted that attribute's
        /// definition, only its ID follows.
        /// </summary>
        public void Write(FilePlaceHolder pfh)
        {
            if (pfh == null)
            {
                this.Write(false);
                return;
            }
            this.Write(true);
            this.WriteAttributeHeader(pfh.attribute);
            Write(pfh.property);
            Write(pfh.value);
        }

        public void Write(DocType dt)
        {
            if (dt == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(dt.extension);
            Write(dt.cosmetic_name);
        }

        /// <summary>
        /// The runtime class name follows the flag so a reader can choose the subclass layout. Only
        /// EmailDocumentSpecificData adds more fields; any other subclass is written as its name
        /// alone.
        /// </summary>
        public void Write(DocumentSpecificData attrib)
        {
            if (attrib == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(attrib.GetType().Name);

            if (attrib is EmailDocumentSpecificData)
                this.WriteData((EmailDocumentSpecificData)attrib);
        }

        /// <summary>
        /// No presence flag comes before the references count, so references must be non-null. Each
        /// element goes through the Write overload for its element type.
        /// </summary>
        private void WriteData(EmailDocumentSpecificData attrib)
        {
            Write(attrib.message_id);
            Write(attrib.references.Count);
            attrib.references.ForEach(this.Write);
        }

        /// <summary>
        /// Only the Int64 tick count is kept, so the DateTime's Kind is not written.
        /// </summary>
        public void Write(DateTime obj)
        {
            this.Write(obj.Ticks);
        }

        /// <summary>
        /// Written as an Int32.
        /// </summary>
        public void Write(RoleAccessType obj)
        {
            this.Write((Int32)obj);
        }

        /// <summary>
        /// Written as an Int32.
        /// </summary>
        public void Write(FileChangeType obj)
        {
            this.Write((Int32)obj);
        }

        /// <summary>
        /// Virtual so that SerializingBinaryWriter40002 can add machine_id after these three
        /// fields.
        /// </summary>
        public virtual void Write(CheckOutInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.checkout_time);
            Write(obj.checkout_user_name);
            Write(obj.checkout_user_id);
        }

        /// <summary>
        /// The GUID goes through this class's string overload, so it gets its own flag too. A
        /// non-null EntityID writes true, ID, ServerID, true, then the GUID text.
        /// </summary>
        public void Write(EntityID obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }

            Write(true);
            Write(obj.ID);
            Write(obj.ServerID);
            Write(obj.ServerGUID.ToString());
        }


        public void Write(List<SourcedAttributeInfo> obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }

            Write(true);
            Write(obj.Count);
            foreach(SourcedAttributeInfo i in obj)
            {
                this.Write(i);
            }
        }

        public void Write(SourcedAttributeInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.source_id);
            Write((int)obj.source_type);
            Write(obj.attribute);
        }

        public void Write(List<EntityID> obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }

            Write(true);
            Write(obj.Count);
            foreach (EntityID e in obj)
                Write(e);
        }

        /// <summary>
        /// Write(a) dispatches virtually here, so a SerializingBinaryWriter40003 adds its extra
        /// order field to every attribute in the list.
        /// </summary>
        public void Write(List<AttributeInfo> obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }

            Write(true);
            Write(obj.Count);
            foreach (AttributeInfo a in obj)
                Write(a);
        }

        /// <summary>
        /// Layout: flag, attribute header (the full definition only the first time this
        /// attribute_id is met), visibility_constraint, is_visible, then the value block from
        /// WriteAttributeValue. Virtual so that later versions can add fields after it.
        /// </summary>
        public virtual void Write(AttributeInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            WriteAttributeHeader(obj);
            Write(obj.visibility_constraint);
            Write(obj.is_visible);
            WriteAttributeValue(obj);
        }

        /// <summary>
        /// The id is always written, but name and constraint follow only the first time this writer
        /// sees that id. For two constraints sharing an id, the first writes true, id, name and
        /// constraint, and the second writes only true and id.
        /// </summary>
        public void Write(AttributeConstraint ac)
        {
            if (ac == null)
            {
                Write(false);
                return;
            }

            Write(true);
            Write(ac.id);
            // The key is built with a fixed ServerID and GUID, so keys for different constraints
            // differ only through ac.id.
            EntityID empty = new EntityID(ac.id, 1, Guid.Empty);
            if (this.HasSeen(EntityType.AttributeConstraint, empty))
                return;
            Write(ac.name);
            Write(ac.constraint);
            this.RegisterHeaderEntity(EntityType.AttributeConstraint, empty);
        }

        /// <summary>
        /// Creates the set for a type on first use. Adding an ID that is already present leaves the
        /// set unchanged.
        /// </summary>
        private void RegisterHeaderEntity(EntityType type, EntityID fake_id)
        {
            if (!_seen_headers.ContainsKey(type))
                _seen_headers[type] = new HashSet<EntityID>();

            _seen_headers[type].Add(fake_id);
        }

        /// <summary>
        /// Virtual so that SerializingBinaryWriter40001 can add geocoded coordinates. Address
        /// attribute values reach that override too, because WriteAttributeValue calls this on the
        /// same instance.
        /// </summary>
        public virtual void Write(Address a)
        {
            if (a == null)
            {
                Write(false);
                return;
            }
            Write(true);
            this.Write(a.address1);
            this.Write(a.address2);
            this.Write(a.suburb);
            this.Write(a.state);
            this.Write(a.postcode);
            this.Write(a.country);
        }

        public void Write(ContactInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.id);
            Write(obj.first_name);
            Write(obj.last_name);
            Write(obj.email);
            Write(obj.active);
            Write(obj.create_date);
            Write(obj.attributes);
            Write(obj.is_user);
        }

        public void Write(CompanyInfo obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.id);
            Write(obj.name);
            Write(obj.active);
            Write(obj.created_by);
            Write(obj.updated_date);
            Write(obj.create_date);
            Write(obj.attributes);
        }

        /// <summary>
        /// Two nested flags come first. The first says whether the value object exists, and
        /// value_id follows it. The second says whether its inner Value is set. Only then comes a
        /// payload chosen by attrib.type. For example, an Integer attribute holding 5 writes true,
        /// value_id, true, then Int32 5.
        /// </summary>
        private void WriteAttributeValue(AttributeInfo attrib)
        {

            if (attrib.value == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(attrib.value.value_id);
            if (attrib.value.Value == null)
            {
                Write(false);
                return;
            }
            Write(true);
            // Each case casts the value object, or its Value, to the type that the attribute type
            // implies. A mismatch throws InvalidCastException after the flags and value_id have
            // already been written.
            switch (attrib.type)
            {
                // User and Contact share one payload, a ContactInfo record.
                case AttributeType.User:
                    AttributeContactValue uv = (AttributeContactValue)(attrib.value);
                    this.Write(uv.Contact);
                    break;
                case AttributeType.Contact:
                    AttributeContactValue cv = (AttributeContactValue)(attrib.value);
                    this.Write(cv.Contact);
                    break;

                case AttributeType.Company:
                    AttributeCompanyValue ev = (AttributeCompanyValue)(attrib.value);
                    this.Write(ev.Company);
                    break;
                case AttributeType.Address:
                    AttributeAddressValue av = (AttributeAddressValue)(attrib.value);
                    this.Write(av.Address);
                    break;
                case AttributeType.Coordinate:
                    AttributeCoordinateValue raw_value = (AttributeCoordinateValue)(attrib.value);
                    this.Write(raw_value.Coordinate);
                    break;
                case AttributeType.Date:
                    // Dates are written as raw ticks, the same as Write(DateTime).
                    DateTime d = (DateTime)attrib.value.Value;
                    this.Write(d.Ticks);
                    break;
                case AttributeType.Real:
                    Double real_num = (Double)attrib.value.Value;
                    this.Write(real_num);
                    break;
                case AttributeType.Enum:
                    // Enum values carry both enum_id and the text of Value.
                    this.Write(attrib.value.enum_id);
                    this.Write(attrib.value.Value.ToString());
                    break;
                case AttributeType.YesNo:
                    AttributeYesNoValue ynv = (AttributeYesNoValue)(attrib.value);
                    // YesNo is narrowed to Int16.
                    this.Write((Int16)ynv.YesNo);
                    break;
                case AttributeType.Integer:
                    Int32 int_val = (Int32)attrib.value.Value;
                    this.Write(int_val);
                    break;
                case AttributeType.String:
                    this.Write(attrib.value.Value.ToString());
                    break;
                // Attribute types without a case write nothing after the second true flag, so a
                // reader has to expect an empty payload for them.
                default:
                    break;

            }
        }

        public void Write(Coordinate obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.x);
            Write(obj.y);
        }

        /// <summary>
        /// This has no presence flag, so the caller must pass a non-null attribute. attribute_id is
        /// always written, with its EntityID flag. The rest of the definition follows only the
        /// first time this writer meets that ID, and a reader has to keep the same record of seen
        /// IDs to know which form comes next.
        /// </summary>
        private void WriteAttributeHeader(AttributeInfo obj)
        {
            Write(obj.attribute_id);
            if (HasSeen(EntityType.Attribute, obj.attribute_id))
                return;
            // The ID is registered before the remaining fields are written. Any later call for the
            // same ID on this writer then stops right after the ID.
            RegisterHeaderEntity(EntityType.Attribute, obj.attribute_id);

            Write((Int32)obj.type);
            Write(obj.name);
            Write(obj.display_name);
            Write(obj.description);
            Write(obj.optional);
            Write(obj.order);
            Write(obj.input_mask);
            Write(obj.is_auto_increment);
            Write(obj.auto_increment_start);
            Write(obj.read_only);
            this.Write(obj.workflow_id);
            // enum_items goes to the private List<AttributeEnumItem> overload, which uses the
            // usual flag and count.
            Write(obj.enum_items);
        }

        private void Write(List<AttributeEnumItem> items)
        {
            if (items == null)
            {
                this.Write(false);
                return;
            }
            this.Write(true);
            this.Write(items.Count);
            foreach (AttributeEnumItem i in items)
                this.Write(i);
        }

        private void Write(AttributeEnumItem i)
        {
            if (i == null)
            {
                this.Write(false);
                return;
            }
            Write(true);
            this.Write(i.id);
            this.Write(i.display_name);
            this.Write(i.value);
            this.Write(i.enum_id);
        }

        /// <summary>
        /// Returns false when nothing of this type has been registered yet.
        /// </summary>
        private bool HasSeen(EntityType t, EntityID id)
        {
            if (!_seen_headers.ContainsKey(t))
                return false;
            return _seen_headers[t].Contains(id);
        }

        /// <summary>
        /// Unlike the list overloads, the file list has no presence flag. The order is header,
        /// TotalToSend, count, then the files, so r.Files must not be null.
        /// </summary>
        public void Write(FileInfoListResponse r)
        {
            WriteOpRespHeader(r);
            Write(r.TotalToSend);
            Write(r.Files.Count);
            foreach (FileInfo f in r.Files)
                Write(f);
        }

        /// <summary>
        /// The response's runtime class name comes first, followed by EventID cast to int, Level as
        /// an Int32, the message, and ServerEventID as a string.
        /// </summary>
        private void WriteOpRespHeader(OperationResponse r)
        {
            Write(r.GetType().Name);
            Write((int)r.EventID);
            Write((int)r.Level);
            Write(r.Message);
            Write(r.ServerEventID.ToString());
        }

        /// <summary>
        /// After the common header, a fixed type tag string names the payload. A null data list
        /// writes one false, the same bytes the list overload would write for null.
        /// </summary>
        public void Write(DataOperationResponse<List<FolderColumn>> r)
        {
            this.WriteOpRespHeader(r);
            this.Write("List<FolderColumn>");
            if (r.data == null)
            {
                this.Write(false);
                return;
            }
            this.Write(r.data);
        }

        public void Write(DataOperationResponse<List<EntityID>> r)
        {
            this.WriteOpRespHeader(r);
            this.Write("List<EntityID>");
            if (r.data == null)
            {
                this.Write(false);
                return;
            }
            this.Write(r.data);
        }

        private void Write(FolderColumn obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            Write(true);
            Write(obj.attribute_info);
            Write(obj.sort_index);
            Write(obj.visible);
            Write(obj.width);
            // column_type and sort are written as Int32.
            Write((int)obj.column_type);
            Write((int)obj.sort);
        }

        private void Write(List<FolderColumn> obj)
        {
            if (obj == null)
            {
                Write(false);
                return;
            }
            
            Write(true);
            Write(obj.Count);
            foreach (FolderColumn fc in obj)
                Write(fc);
        }

        /// <summary>
        /// Every string written through this class, including strings inside nested records, gets a
        /// bool flag before BinaryWriter's length-prefixed text. That lets null be written and read
        /// back apart from any text.
        /// </summary>
        public void Write(string val)
        {
            if (val == null)
            {
                Write(false);
                return;
            }
            Write(true);
            base.Write(val);
        }

        #endregion

    }

    /// <summary>
    /// Adds geocoded coordinates to Address records. Every other record keeps the version 3 layout.
    /// </summary>
    [SerializationVersion(40001)]
    [Obfuscation(Exclude = true)]
    public class SerializingBinaryWriter40001 : SerializingBinaryWriter
    {

        /// <summary>
        /// Writes 40001 as the stream header.
        /// </summary>
        public SerializingBinaryWriter40001(Stream s)
            : base(s, 40001)
        {
        }

        /// <summary>
        /// Lets subclasses pass their own version number for the header.
        /// </summary>
        public SerializingBinaryWriter40001(Stream s, Int32 parent)
            : base(s, parent)
        {

        }

        /// <summary>
        /// The base fields come first. Then, for a non-null address, latitude and longitude each
        /// get a HasValue bool followed by the value only when present. For example, a set latitude
        /// with a null longitude adds true, latitude, false.
        /// </summary>
        public override void Write(Address a)
        {
            base.Write(a);
            if (a != null)
            {
                Write(a.geocoded_latitude.HasValue);
                if(a.geocoded_latitude.HasValue)
                    Write(a.geocoded_latitude.Value);
                Write(a.geocoded_longitude.HasValue);
                if (a.geocoded_longitude.HasValue)
                    Write(a.geocoded_longitude.Value);
            }
        }
    }

    /// <summary>
    /// Inherits the 40001 Address fields and adds machine_id to CheckOutInfo.
    /// </summary>
    [SerializationVersion(40002)]
    [Obfuscation(Exclude = true)]
    public class SerializingBinaryWriter40002 : SerializingBinaryWriter40001
    {

        public SerializingBinaryWriter40002(Stream s)
            : base(s, 40002)
        {

        }

        public SerializingBinaryWriter40002(Stream s, Int32 parent)
            : base(s, parent)
        {

        }

        /// <summary>
        /// machine_id goes after the three base fields. A null CheckOutInfo still writes only the
        /// single false.
        /// </summary>
        public override void Write(CheckOutInfo obj)
        {
            base.Write(obj);
            if (obj != null)
            {
                this.Write(obj.machine_id);
            }
        }
    }

    /// <summary>
    /// Inherits the 40001 and 40002 additions and writes an attribute's order again at the end.
    /// </summary>
    [SerializationVersion(40003)]
    [Obfuscation(Exclude = true)]
    public class SerializingBinaryWriter40003 : SerializingBinaryWriter40002
    {

        public SerializingBinaryWriter40003(Stream s)
            : base(s, 40003)
        {

        }

        public SerializingBinaryWriter40003(Stream s, Int32 parent)
            : base(s, parent)
        {

        }

        /// <summary>
        /// order is written a second time after the complete record. This happens even when the
        /// header was skipped because the attribute had already been seen, so in this layout order
        /// is always the last field of an attribute.
        /// </summary>
        public override void Write(AttributeInfo obj)
        {
            base.Write(obj);
            if (obj != null)
            {
                Write(obj.order);
            }
        }
    }
}
