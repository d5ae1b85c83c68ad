using System;
using System.Collections.Generic;
using System.IO;

using Contracts.Data;
using FileInfo = Contracts.Data.FileInfo;
using Contracts.DocManagement;
using Contracts.Responses;
using System.Reflection;
using Version = System.Version;

namespace Contracts.Serialization
{
    [Obfuscation(Exclude = true)]
    public class SerializingBinaryReader : BinaryReader
    {
        /// <summary>
        /// Cache of attribute headers keyed by attribute ID, filled by ReadAttributeHeader. A
        /// header's full body appears in the stream only the first time its ID is seen; later
        /// occurrences carry just the ID and resolve here. The cache is never cleared, so it spans
        /// every call made on this reader.
        /// </summary>
        Dictionary<EntityID, AttributeInfo> _tracked_attrib_headers = new Dictionary<EntityID, AttributeInfo>();
        /// <summary>
        /// Cache of constraints keyed by their Int64 ID, filled by ReadAttributeConstraint on the
        /// same first-body-then-ID-only basis as the header cache.
        /// </summary>
        Dictionary<long, AttributeConstraint> _tracked_contraints = new Dictionary<long, AttributeConstraint>();
        /// <summary>
        /// Stream format version. It stays -1 only until the constructor assigns it, and it is
        /// compared in ReadFileInfo, ReadAttribute, ReadAddress and ReadCheckOutInfo to decide
        /// whether newer fields are present.
        /// </summary>
        private int _version = -1;
        private Version _version_info = null;
        /// <summary>
        /// Threshold at or above which each attribute value is followed by its own order Int32 (see
        /// ReadAttribute).
        /// </summary>
        public const int READER_VERSION = 40003;

        /// <summary>
        /// The version must be settled here before any other read, because every later reader
        /// assumes the stream position is past it.
        /// </summary>
        public SerializingBinaryReader(Stream s, string remote_version=null) : base(s) {
            // remote_version is provided when deserializing data streams which don't include a version
            if(remote_version != null) {
                // Version.Parse throws on a malformed string. A three-part string leaves Build and
                // Revision at -1, so "4.0" reads the version from the stream, while "4.0.0"
                // (Revision -1) counts as old.
                _version_info = Version.Parse(remote_version);
                if(_version_info.Major == 4 &&
                    _version_info.Minor == 0 &&
                    _version_info.Build == 0 &&
                    _version_info.Revision <= 38)
                    _version = 1;
                else
                    _version = ReadInt32();
            } else {
                _version = ReadInt32();
            }
        }

        /// <summary>
        /// Hides rather than overrides, so it runs only when called through this class's type; it
        /// just forwards to the base reader.
        /// </summary>
        public new void Dispose() {
            base.Dispose();
        }

        public ProjectInfo ReadProjectInfo() {
            if(!ReadBoolean())
                return null;

            // Object initializer members are evaluated in textual order, so the order of these
            // assignments is the wire order and must match the writer field for field.
            ProjectInfo pi = new ProjectInfo {
                id = ReadEntityID(),
                name = ReadString(),
                description = ReadString(),
                creator_id = ReadEntityID(),
                create_date = ReadDateTime(),
                creator_name = ReadString(),
                attributes = ReadAttributes(),
                always_display_parent = ReadBoolean(),
                inherits_file_naming_rules = ReadBoolean(),
                inherit_permissions = ReadBoolean(),
                parent_project_id = ReadEntityID(),
                num_children = ReadInt32(),
                num_folders = ReadInt32(),
                num_td_projects = ReadInt32(),
            };

            return pi;
        }

        public List<ProjectInfo> ReadProjectInfos() {
            // A false flag gives null, while true with a count of 0 gives an empty list, so
            // callers can tell "absent" from "empty".
            if(!ReadBoolean())
                return null;

            List<ProjectInfo> pinfos = new List<ProjectInfo>();

            int size = ReadInt32();

            // Each element goes through ReadProjectInfo and therefore has its own presence flag,
            // so the list may contain null entries.
            for(int i = 0; i < size; ++i)
                pinfos.Add(this.ReadProjectInfo());

            return pinfos;
        }

        public FileInfo ReadFileInfo() {
            if (!ReadBoolean())
                return null;

            var fi = new FileInfo();

            fi.file_id = ReadEntityID();
            fi.file_name = ReadString();
            fi.file_size = ReadInt64();
            fi.file_type = (FileType)ReadInt16();
            fi.has_file_access = ReadBoolean();
            fi.preview_state = (PreviewState)ReadInt16();
            fi.has_references = ReadBoolean();
            fi.latest_version = ReadInt32();
            fi.is_link_source = ReadBoolean();
            fi.link_path = ReadString();
            fi.link_source_id = ReadEntityID();
            fi.path = ReadString();
            fi.version = ReadInt32();
            fi.active_check_out = ReadCheckOutInfo();
            fi.active_folder_check_out = ReadCheckOutInfo();
            fi.file_created_utc = ReadDateTime();
            fi.file_modified_utc = ReadDateTime();
            fi.folder_id = ReadEntityID();
            fi.last_change_time = ReadDateTime();
            fi.last_change_type = ReadFileChangeType();
            fi.last_user_name = ReadString();
            // last_user_id is present only when the version is above 1, so a stream marked old by
            // the constructor goes straight from last_user_name to file_access.
            if (_version > 1) fi.last_user_id = ReadEntityID();
            fi.file_access = ReadRoleAccessType();
            fi.attributes = ReadAttributes();
            fi.change_attribs = ReadAttributes();
            fi.flattened_parent_attributes = ReadSourcedAttributes();
            fi.display_name = ReadString();
            fi.file_lock = ReadLockInfo();
            fi.is_referenced = ReadBoolean();
            // These two flags exist only from version 3 on. On older streams they keep their
            // default values.
            if (_version >= 3) {
                fi.has_layouts = ReadBoolean();
                fi.has_folder_references = ReadBoolean();
            }
            return fi;
        }

        private LockInfo ReadLockInfo() {
            if (!ReadBoolean())
                return null;
            // The lock owner type is sent as Int32 and cast without a range check, so unknown
            // codes become undefined enum values.
            return new LockInfo {
                locked_for_id = ReadEntityID(),
                locked_for_type = (EntityType)ReadInt32(),
                cosmetic_lock_name = ReadString(),
            };
        }

        List<SourcedAttributeInfo> ReadSourcedAttributes() {
            if (!ReadBoolean())
                return null;
            int size = ReadInt32();
            // An empty list is returned for a zero count so that null stays reserved for a false
            // presence flag.
            if (size == 0)
                return new List<SourcedAttributeInfo>();

            var attribs = new List<SourcedAttributeInfo>();
            for (int i = 0; i < size; ++i) {
                // Each entry has its own presence flag, so null entries are kept in the list; this
                // differs from ReadEnumItems, which drops them.
                var sai = ReadSourcedAttribute();
                attribs.Add(sai);
            }
            return attribs;
        }

        SourcedAttributeInfo ReadSourcedAttribute() {
            if (!ReadBoolean())
                return null;
            var sai = new SourcedAttributeInfo {
                source_id = ReadEntityID(),
                source_type = (EntityType)ReadInt32(),
                attribute = ReadAttribute()
            };
            return sai;
        }

        List<AttributeInfo> ReadAttributes() {
            if (!ReadBoolean())
                return null;
            int size = ReadInt32();
            if (size == 0)
                return new List<AttributeInfo>();

            var attribs = new List<AttributeInfo>();
            for (int i = 0; i < size; ++i) {
                attribs.Add(ReadAttribute());
            }
            return attribs;
        }

        AttributeInfo ReadAttribute() {
            if (!ReadBoolean())
                return null;
            // The header may come from the cache shared across the stream; the per-occurrence
            // fields below are set on the object CopyWithoutValue returns.
            var ai = ReadAttributeHeader().CopyWithoutValue();
            ai.visibility_constraint = ReadAttributeConstraint();
            ai.is_visible = ReadBoolean();
            // The value layout depends on the header's type, which is why the header must be read
            // before the value.
            ai.value = ReadAttributeValue(ai.type);
            // For streams at or above READER_VERSION, an order written per attribute occurrence
            // replaces the order copied from the header.
            if (_version >= SerializingBinaryReader.READER_VERSION) {
                ai.order = this.ReadInt32();
            }
            return ai;
        }

        AttributeConstraint ReadAttributeConstraint() {
            if (!ReadBoolean())
                return null;
            var id = ReadInt64();
            // A known ID is followed by nothing else in the stream, so only a new ID consumes the
            // name and constraint strings.
            if (_tracked_contraints.ContainsKey(id)) {
                return _tracked_contraints[id];
            } else {
                var ac = new AttributeConstraint();
                ac.id = id;
                ac.name = ReadString();
                ac.constraint = ReadString();
                _tracked_contraints[id] = ac;
                return ac;
            }
        }

        AttributeValue ReadAttributeValue(AttributeType t) {
            // Two flags are involved: the first says whether any value exists, and the second,
            // read after the value ID, says whether the typed payload follows. For example, an
            // Enum value with both flags true reads the value ID, then the enum ID, then a string.
            bool has_value = this.ReadBoolean();
            if (!has_value) {
                return null;
            }
            var eid = this.ReadEntityID();
            has_value = this.ReadBoolean();

            switch (t) {
                // Contact and User share one layout and both produce a contact value.
                case AttributeType.Contact:
                case AttributeType.User:
                    var acv = new AttributeContactValue();
                    acv.value_id = eid;
                    if (has_value) {
                        acv.Contact = this.ReadContact();
                    }
                    return acv;
                case AttributeType.Company:
                    var acmpv = new AttributeCompanyValue();
                    acmpv.value_id = eid;
                    if (has_value) {
                        acmpv.Company = ReadCompany();
                    }
                    return acmpv;
                case AttributeType.Address:
                    var aav = new AttributeAddressValue();
                    aav.value_id = eid;
                    if (has_value) {
                        aav.Address = this.ReadAddress();
                    }
                    return aav;
                case AttributeType.Coordinate:
                    var acoor = new AttributeCoordinateValue();
                    acoor.value_id = eid;
                    if (has_value) {
                        acoor.Coordinate = ReadCoordinate();
                    }
                    return acoor;
                case AttributeType.Date:
                    var adv = new AttributeValue();
                    adv.value_id = eid;
                    if (has_value) {
                        adv.Value = this.ReadDateTime();
                    }
                    return adv;
                case AttributeType.Real:
                    var rv = new AttributeValue();
                    rv.value_id = eid;
                    if (has_value) {
                        rv.Value = this.ReadDouble();
                    }
                    return rv;
                case AttributeType.Enum:
                    var ev = new AttributeValue();
                    ev.value_id = eid;
                    if (has_value) {
                        ev.enum_id = this.ReadEntityID();
                        ev.Value = this.ReadString();
                    }
                    return ev;
                case AttributeType.YesNo:
                    var yesno_value = new AttributeYesNoValue();
                    yesno_value.value_id = eid;
                    if (has_value) {
                        // YesNo is sent as Int16, unlike the Int32 used for the other enums in
                        // this reader.
                        yesno_value.YesNo = (AttributeYesNo)ReadInt16();
                    }
                    return yesno_value;
                case AttributeType.Integer:
                    var iv = new AttributeValue();
                    iv.value_id = eid;
                    if (has_value) {
                        iv.Value = this.ReadInt32();
                    }
                    return iv;
                case AttributeType.String:
                    var sv = new AttributeValue();
                    sv.value_id = eid;
                    if (has_value) {
                        sv.Value = this.ReadString();
                    }
                    return sv;
                // For an unlisted type the value ID and second flag have already been consumed,
                // and null is returned.
                default:
                    return null;
            }
        }

        CompanyInfo ReadCompany() {
            if (!ReadBoolean())
                return null;
            return new CompanyInfo {
                id = ReadEntityID(),
                name = ReadString(),
                active = ReadBoolean(),
                created_by = ReadEntityID(),
                updated_date = ReadDateTime(),
                create_date = ReadDateTime(),
                attributes = ReadAttributes(),
            };
        }

        ContactInfo ReadContact() {
            if (!ReadBoolean())
                return null;
            return new ContactInfo {
                id = ReadEntityID(),
                first_name = ReadString(),
                last_name = ReadString(),
                email = ReadString(),
                active = ReadBoolean(),
                create_date = ReadDateTime(),
                attributes = ReadAttributes(),
                is_user = ReadBoolean(),
            };
        }

        #region Doc Management Serializations

        public DocumentSpecificData ReadDocumentSpecificData() {
            if (!ReadBoolean())
                return null;

            var class_name = this.ReadString();
            // The class name is compared with the runtime name of EmailDocumentSpecificData. Any
            // other name returns null after consuming only the flag and the name.
            if (class_name == typeof(EmailDocumentSpecificData).Name)
                return ReadEmailDocumentSpecificData();
            return null; // we don't send serialized across network for various classes
        }

        /// <summary>
        /// Has no presence flag of its own; it expects the flag and class name to have been read
        /// already by ReadDocumentSpecificData.
        /// </summary>
        public EmailDocumentSpecificData ReadEmailDocumentSpecificData() {
            var r = new EmailDocumentSpecificData();
            r.message_id = this.ReadString();
            r.references = new List<string>();
            var size = ReadInt32();
            for (int i = 0; i < size; ++i)
                r.references.Add(this.ReadString());
            return r;
        }

        Coordinate ReadCoordinate() {
            if (!ReadBoolean())
                return null;
            return new Coordinate {
                x = ReadDouble(),
                y = ReadDouble()
            };
        }

        Address ReadAddress() {
            if (!ReadBoolean())
                return null;
            var r = new Address {
                address1 = ReadString(),
                address2 = ReadString(),
                suburb = ReadString(),
                state = ReadString(),
                postcode = ReadString(),
                country = ReadString(),
            };
            // Versions below 40001 end the address after the six strings. Newer ones add two
            // geocode values, each behind its own flag, so a false flag leaves that coordinate at
            // its default.
            if (_version < 40001)
                return r;
            if (ReadBoolean())
                r.geocoded_latitude = ReadDouble();
            if (ReadBoolean())
                r.geocoded_longitude = ReadDouble();
            return r;
        }

        AttributeInfo ReadAttributeHeader() {
            var attrib_id = ReadEntityID();
            // Unlike the other readers, there is no presence flag here: the ID comes first, and a
            // cache hit returns the shared instance without reading further.
            if (_tracked_attrib_headers.ContainsKey(attrib_id)) {
                return _tracked_attrib_headers[attrib_id];
            } else {
                AttributeInfo ai = new AttributeInfo();
                ai.attribute_id = attrib_id;
                // The header is registered before its fields are read and then filled in place, so
                // the cached object and the returned object are the same instance.
                _tracked_attrib_headers[attrib_id] = ai;
                ai.type = (AttributeType)ReadInt32();
                ai.name = ReadString();
                ai.display_name = ReadString();
                ai.description = ReadString();
                ai.optional = ReadBoolean();
                ai.order = ReadInt32();
                ai.input_mask = ReadString();
                ai.is_auto_increment = ReadBoolean();
                ai.auto_increment_start = ReadInt32();
                ai.read_only = ReadBoolean();
                ai.workflow_id = ReadEntityID();
                // Enum items are stored on the header, so they are sent once per attribute ID
                // rather than with every value.
                ai.enum_items = ReadEnumItems();
                return ai;
            }
        }

        List<AttributeEnumItem> ReadEnumItems() {
            if (!ReadBoolean())
                return null;
            int length = ReadInt32();
            var ret = new List<AttributeEnumItem>();
            for (int i = 0; i < length; ++i) {
                var aeti = ReadAttributeEnumItem();
                // Items whose flag is false are dropped, so the result can be shorter than the
                // count: a count of 3 with one absent item yields 2 entries.
                if (aeti != null)
                    ret.Add(aeti);
            }
            return ret;
        }

        AttributeEnumItem ReadAttributeEnumItem() {
            if (!ReadBoolean())
                return null;
            return new AttributeEnumItem {
                id = ReadEntityID(),
                display_name = ReadString(),
                value = ReadString(),
                enum_id = ReadEntityID()
            };
        }


        CheckOutInfo ReadCheckOutInfo() {
            if (!ReadBoolean())
                return null;

            var ret = new CheckOutInfo();
            ret.checkout_time = ReadDateTime();
            ret.checkout_user_name = ReadString();
            ret.checkout_user_id = ReadEntityID();
            // The machine ID exists only from version 40002 on; older streams end after the user
            // ID.
            if (_version < 40002)
                return ret;
            ret.machine_id = ReadString();
            return ret;
        }

        RoleAccessType ReadRoleAccessType() {
            // The Int32 code is cast without validation, so out-of-range codes pass through as
            // undefined enum values. The same holds in ReadFileChangeType.
            var type_code = ReadInt32();
            return (RoleAccessType)type_code;
        }

        FileChangeType ReadFileChangeType() {
            var type_code = ReadInt32();
            return (FileChangeType)type_code;
        }

        DateTime ReadDateTime() {
            var time_ticks = ReadInt64();
            // The Int64 is taken as raw ticks, so the resulting DateTime has Kind Unspecified
            // whatever the field name suggests.
            return new DateTime(time_ticks);
        }
        #endregion

        public EntityID ReadEntityID() {
            // Layout is a flag, then an Int64 row ID, an Int32 server ID and the GUID as a flagged
            // string, parsed with Guid.Parse.
            if (!ReadBoolean())
                return null;
            var row_id = ReadInt64();
            var server_id = ReadInt32();
            var guid = Guid.Parse(ReadString());
            return new EntityID(row_id, server_id, guid);
        }

        public OperationResponse ReadOperationResponse() {
            // Every response starts with the same header (class name, request ID, level as Int32,
            // error message, server event GUID string) before the class-specific body.
            var cls_name = ReadString();
            int request_id = this.ReadInt32();
            var level = (OperationResponseLevel)this.ReadInt32();
            string err_msg = ReadString();
            var server_evt_id = Guid.Parse(this.ReadString());
            
            #region FileInfoListResponse
            if (cls_name == "FileInfoListResponse") {
                var r = new FileInfoListResponse(request_id, level, err_msg);
                r.ServerEventID = server_evt_id;
                Read(r);
                return r;
            }
            #endregion

            // The generic response carries a second string naming its type argument, and only the
            // two list types below are recognized. Any other class or argument name returns null.
            if (cls_name == "DataOperationResponse`1") {
                var t = this.ReadString();
                #region List<FolderColumn>
                if (t.Equals("List<FolderColumn>")) {
                    var r = new DataOperationResponse<List<FolderColumn>>(request_id, level, err_msg);
                    r.ServerEventID = server_evt_id;
                    // The data list is left unassigned when this flag is false; otherwise the
                    // count and elements follow.
                    if (ReadBoolean()) {
                        r.data = new List<FolderColumn>();
                        Read(r.data);
                    }
                    return r;
                }
                #endregion
                #region List<EntityID>
                if(t.Equals("List<EntityID>")) {
                    var r = new DataOperationResponse<List<EntityID>>(request_id, level, err_msg);
                    r.ServerEventID = server_evt_id;
                    if(ReadBoolean()) {
                        r.data = new List<EntityID>();
                        Read(r.data);
                    }
                    return r;
                }
                #endregion

            }
            return null; // we can't handle the serialization if it isn't an expect type
        }

        FolderColumn ReadFolderColumn() {
            if (!ReadBoolean())
                return null;
            // The column's attribute goes through ReadAttribute, so it uses and adds to the same
            // header and constraint caches as file attributes.
            return new FolderColumn {
                attribute_info = this.ReadAttribute(),
                sort_index = this.ReadInt32(),
                visible = this.ReadBoolean(),
                width = this.ReadInt32(),
                column_type = (FolderColumnType)this.ReadInt32(),
                sort = (FolderSort)this.ReadInt32()
            };
        }

        /// <summary>
        /// Neither list overload reads a presence flag; both expect the caller to have read it.
        /// Elements still carry their own flags, so null entries can be added.
        /// </summary>
        void Read(List<FolderColumn> list) {
            int size = ReadInt32();
            for (int i = 0; i < size; ++i) {
                list.Add(ReadFolderColumn());
            }
        }

        void Read(List<EntityID> list) {
            int size = ReadInt32();
            for (int i = 0; i < size; ++i) {
                list.Add(ReadEntityID());
            }
        }

        /// <summary>
        /// Hides BinaryReader.ReadString, so every string read inside this class is preceded by a
        /// presence flag: a null costs one false byte, and otherwise the base length-prefixed
        /// string follows.
        /// </summary>
        new public string ReadString() {
            if (!ReadBoolean())
                return null;
            return base.ReadString();
        }

        void Read(FileInfoListResponse r) {
            // TotalToSend is read before the batch count, so it can exceed the number of files in
            // this response.
            r.TotalToSend = ReadInt32();
            int size = ReadInt32();
            for (int i = 0; i < size; ++i) {
                r.Files.Add(ReadFileInfo());
            }
        }

        public FilePlaceHolder ReadFilePlaceHolder() {
            if (!ReadBoolean())
                return null;
            return new FilePlaceHolder {
                attribute = ReadAttributeHeader(),
                property = ReadString(),
                value = ReadString(),
            };
        }

        public EmbeddedFileAttribute ReadEmbeddedFileAttribute() {
            if (!ReadBoolean())
                return null;
            var ef = new EmbeddedFileAttribute();
            // The attribute is identified only by its EntityID here; no header is read or cached.
            ef.attribute_id = ReadEntityID();
            ef.full_name = ReadString();
            ef.property = ReadString();
            ef.value = ReadString();
            ef.layout = ReadString();
            ef.block = ReadString();
            return ef;
        }

        #region CADPublishSettings Reading
        public CADPublishSettings ReadCADPublishSettings() {
            if (!ReadBoolean())
                return null;
            var ret = new CADPublishSettings();
            // The DPI values are sent as UInt16, and the enum settings below as Int32, in exactly
            // this order.
            ret.ImagesDPI = ReadUInt16();
            ret.GeometryDPI = ReadUInt16();
            ret.UseDCTCompression = ReadBoolean();
            ret.ExportFlags = (TeighaPDFExportFlags)ReadInt32();

            ret.PlotDeviceInfo = ReadCADPublishPlotDeviceInfo();
            ret.PageParams = ReadCADPublishPageParams();
            ret.PlotRotation = (TeighaPlotRotation)ReadInt32();
            ret.PlotStyleFileID = ReadEntityID();

            ret.OLEFrame = (CADPublishFrameSetting)ReadInt32();
            ret.ImageFrame = (CADPublishFrameSetting)ReadInt32();

            ret.SolidHatchesType = (TeighaExportHatchesType)ReadInt32();
            ret.GradientHatchesType = (TeighaExportHatchesType)ReadInt32();
            ret.OtherHatchesType = (TeighaExportHatchesType)ReadInt32();
            ret.HatchDPI = ReadUInt16();
            ret.KeepUnloadedXrefs = ReadBoolean();
            
            return ret;
        }

        public CADPublishPlotDeviceInfo ReadCADPublishPlotDeviceInfo() {
            if (!ReadBoolean())
                return null;
            // C# evaluates arguments left to right, so the first string in the stream becomes the
            // constructor's first argument.
            return new CADPublishPlotDeviceInfo(ReadString(), ReadString());
        }

        public CADPublishPageParams ReadCADPublishPageParams() {
            if (!ReadBoolean())
                return null;
            // The six margins and sizes are read into locals first so that the stream order is
            // explicit before the constructor call.
            double width, height, left_margin, right_margin, top_margin, bottom_margin;
            width = ReadDouble();
            height = ReadDouble();
            left_margin = ReadDouble();
            right_margin = ReadDouble();
            top_margin = ReadDouble();
            bottom_margin = ReadDouble();
            return new CADPublishPageParams(width, height, left_margin, right_margin, top_margin, bottom_margin);
        }
        #endregion

        #region Older Doc Management Passing Classes

        public DocLayoutReference ReadDocLayoutReference() {
            if (!ReadBoolean())
                return null;
            var source_drawing_path = ReadString();
            var layout_name = ReadString();
            var sheet_number = ReadString();

            return new DocLayoutReference(source_drawing_path, layout_name, sheet_number);
        }

        public DocReference ReadDocReference() {
            if (!ReadBoolean())
                return null;
            var p = ReadString();
            // The reference mode follows the path as an Int32 and is cast without a range check.
            var rm = (ReferenceMode)ReadInt32();
            return new DocReference(p, rm);
        }

        public DocType ReadDocType() {
            if (!ReadBoolean())
                return null;
            // The extension is read before the display name, matching the constructor's parameter
            // order.
            var extension = ReadString();
            var cosmetic_name = ReadString();

            return new DocType(extension, cosmetic_name);
        }

        #endregion
    }
}
