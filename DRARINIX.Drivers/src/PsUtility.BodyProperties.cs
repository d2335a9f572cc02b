/*
 * Reads and writes colour and transparency attributes on Parasolid entities, and wraps Parasolid
 * calls for simplifying, combining and uniting bodies, measuring distances, mass properties and
 * bounding boxes. Colour and transparency methods first make sure the attribute definition held in
 * a shared field of the partial class is loaded, then reuse the entity's first attribute of that
 * definition or create one. GetSectionViewProp sections bodies against a plane inside a partition
 * mark, totals loop area and perimeter and body volume through GetMassProperties, then rolls back
 * to the mark. GetSheetMetalWallThickness samples faces, measures a thickness on each and returns
 * the most recurring value, falling back to their mean.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using PLMComponents.Parasolid.PK_.Unsafe;

namespace DRARINIX.Drivers
{
	public static partial class PsUtility
	{
		/// <summary>
		/// Colour is stored as RGB fractions in the colour attribute and scaled to bytes, so 0.5
		/// becomes Convert.ToInt32(127.5) = 128 under its round-half-to-even rule. When there is no
		/// attribute, the read fails or a channel comes out negative, EntityColour gets opaque RGB
		/// 192,192,0 and the result is false.
		/// </summary>
		public static unsafe bool GetBodyColor(int bodytag, ref Color EntityColour)
		{
			ATTRIB_t attrib = default(ATTRIB_t);
			ERROR.code_t code = ENTITY.ask_first_attrib((ENTITY_t)bodytag, GetColourAttributeDefinition2(), &attrib);
			if ((int)attrib != 0)
			{
				int size_attrib = 0;
				double* values = null;
				code = ATTRIB.ask_doubles(attrib, 0, &size_attrib, &values);
				if (size_attrib < 1 || code != 0 || (IntPtr)values == IntPtr.Zero)
				{
					Color entityColour = default(Color);
					entityColour = Color.FromArgb(255, 192, 192, 0);
					EntityColour = entityColour;
					// The array returned by ATTRIB.ask_doubles is freed on every exit path once
					// the attribute has been read.
					MEMORY.free(values);
					return false;
				}
				int red = Convert.ToInt32((*values) * 255.0);
				int green = Convert.ToInt32(values[1] * 255.0);
				int blue = Convert.ToInt32(values[2] * 255.0);
				if (red < 0 || green < 0 || blue < 0)
				{
					Color entityColour2 = default(Color);
					entityColour2 = Color.FromArgb(255, 192, 192, 0);
					EntityColour = entityColour2;
					MEMORY.free(values);
					return false;
				}
				EntityColour = Color.FromArgb(255, red, green, blue);
				MEMORY.free(values);
				return true;
			}
			Color entityColour3 = default(Color);
			entityColour3 = Color.FromArgb(255, 192, 192, 0);
			EntityColour = entityColour3;
			return false;
		}

		/// <summary>
		/// Byte channels become fractions in the form GetBodyColor reads, so R = 128 is stored as
		/// 128 / 255 ≈ 0.502. The first existing colour attribute is overwritten; one is created
		/// only when the entity has none.
		/// </summary>
		public unsafe static bool SetEntityColor(int bodytag, Color EntityColour)
		{
			// Loads the colourAttdef field before it is used in the lookup below.
			GetColourAttributeDefinition();
			ATTRIB_t attrib = default(ATTRIB_t);
			ENTITY.ask_first_attrib((ENTITY_t)bodytag, colourAttdef, &attrib);
			double red = EntityColour.R / 255.0;
			double green = EntityColour.G / 255.0;
			double blue = EntityColour.B / 255.0;
			double[] values = new double[3] { red, green, blue };
			if ((int)attrib != 0)
			{
				ATTRIB.set_doubles(attrib, 0, 3, values);
			}
			else
			{
				ATTRIB.create_empty((ENTITY_t)bodytag, colourAttdef, &attrib);
				ATTRIB.set_doubles(attrib, 0, 3, values);
			}
			values = null;
			return true;
		}

		/// <summary>
		/// Works like SetEntityColor but writes a single double under the transparency definition.
		/// </summary>
		public unsafe static bool SetFaceTransparency(int faceTag, double transparencyValue)
		{
			GetTransparencyAttributeDefinition();
			ATTRIB_t attrib = default(ATTRIB_t);
			ENTITY.ask_first_attrib((ENTITY_t)faceTag, m_TransparencyAttribDef, &attrib);
			double[] values = new double[1] { transparencyValue };
			if ((int)attrib != 0)
			{
				ATTRIB.set_doubles(attrib, 0, 1, values);
			}
			else
			{
				ATTRIB.create_empty((ENTITY_t)faceTag, m_TransparencyAttribDef, &attrib);
				ATTRIB.set_doubles(attrib, 0, 1, values);
			}
			return true;
		}

		/// <summary>
		/// Caches the definition in m_TransparencyAttribDef, so the name lookup runs only while the
		/// field is still zero; if the lookup finds nothing, the field stays zero and the next call
		/// looks it up again.
		/// </summary>
		public unsafe static void GetTransparencyAttributeDefinition()
		{
			if ((int)m_TransparencyAttribDef != 0)
			{
				return;
			}
			ATTDEF_t attdef = (ATTDEF_t)0;
			fixed (byte* definition = StringToByteArray("SDL/TYSA_TRANSLUCENCY"))
			{
				ATTDEF.find(definition, &attdef);
			}
			m_TransparencyAttribDef = attdef;
		}

		/// <summary>
		/// dTransparencyValue is overwritten before the sign check, so a stored negative value
		/// still reaches the caller even though the result is false.
		/// </summary>
		public unsafe static bool GetTransparencyValue(int entityTag, ref double dTransparencyValue)
		{
			GetTransparencyAttributeDefinition();
			ATTRIB_t attrib = default(ATTRIB_t);
			ERROR.code_t code = ENTITY.ask_first_attrib((ENTITY_t)entityTag, m_TransparencyAttribDef, &attrib);
			if ((int)attrib != 0)
			{
				int size_attrib = 0;
				double* values = null;
				code = ATTRIB.ask_doubles(attrib, 0, &size_attrib, &values);
				if (size_attrib < 1 || code != 0 || (IntPtr)values == IntPtr.Zero)
				{
					MEMORY.free(values);
					return false;
				}
				dTransparencyValue = *values;
				if (dTransparencyValue < 0.0)
				{
					MEMORY.free(values);
					return false;
				}
				MEMORY.free(values);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when the entity has no transparency attribute; false comes only from a
		/// failed delete.
		/// </summary>
		public unsafe static bool RemoveTransparency(int entityTag)
		{
			GetTransparencyAttributeDefinition();
			ATTRIB_t attrib = default(ATTRIB_t);
			ENTITY.ask_first_attrib((ENTITY_t)entityTag, m_TransparencyAttribDef, &attrib);
			if ((int)attrib != 0 && !DeleteAttributeFromEntity(entityTag, (int)m_TransparencyAttribDef))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same pattern as RemoveTransparency, using the colour definition.
		/// </summary>
		public unsafe static bool RemoveColor(int entityTag)
		{
			GetColourAttributeDefinition();
			ATTRIB_t attrib = default(ATTRIB_t);
			ENTITY.ask_first_attrib((ENTITY_t)entityTag, colourAttdef, &attrib);
			if ((int)attrib != 0 && !DeleteAttributeFromEntity(entityTag, (int)colourAttdef))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Simplifies the body's geometry, shares identical geometry and then deletes redundant
		/// topology. Only the last step's error code decides the result.
		/// </summary>
		public unsafe static bool SimplifyBody(int bodytag)
		{
			int updateCount = 0;
			BODY.simplify_geom((BODY_t)bodytag, LOGICAL_t.@true, &updateCount, null);
			BODY.share_geom((BODY_t)bodytag, LOGICAL_t.@false, &updateCount);
			if (TOPOL.delete_redundant((TOPOL_t)bodytag) != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Merges every other body into a non-solid region of the first body. When several regions
		/// are not solid, the last one found is used; with none, voidRegion stays zero. Returns the
		/// first body's tag, or 0 for an empty list.
		/// </summary>
		public unsafe static int CombineBodies(List<int> Bodies)
		{
			if (Bodies.Count == 0)
			{
				return 0;
			}
			int regionCount = 0;
			BODY_t targetBody = new BODY_t(Bodies[0]);
			REGION_t* regions = default(REGION_t*);
			REGION_t voidRegion = (REGION_t)0;
			BODY.ask_regions(targetBody, &regionCount, &regions);
			for (int i = 0; i < regionCount; i++)
			{
				LOGICAL_t isSolid = default(LOGICAL_t);
				REGION.is_solid(regions[i], &isSolid);
				if (isSolid == LOGICAL_t.@false)
				{
					voidRegion = regions[i];
				}
			}
			for (int j = 1; j < Bodies.Count; j++)
			{
				BODY_t tool_body = new BODY_t(Bodies[j]);
				REGION.combine_bodies(voidRegion, tool_body);
			}
			return targetBody.Value;
		}

		/// <summary>
		/// The first body is the target and the rest are tools, so three tags give count = 2 with
		/// tools Bodies[1] and Bodies[2]. allow_disjoint lets the result hold pieces that do not
		/// touch. The target tag is returned whatever the boolean reports.
		/// </summary>
		public unsafe static int UniteBodies(List<int> Bodies)
		{
			if (Bodies.Count == 0)
			{
				return 0;
			}
			BODY_t target_body = (BODY_t)Bodies[0];
			int count = Bodies.Count - 1;
			BODY_t[] toolBodies = new BODY_t[count];
			for (int i = 0; i < count; i++)
			{
				toolBodies[i] = (BODY_t)Bodies[i + 1];
			}
			BODY.boolean_o_t options = new BODY.boolean_o_t(regard: true)
			{
				function = boolean_function_t.unite,
				allow_disjoint = LOGICAL_t.@true
			};
			TOPOL.track_r_t track_p = default(TOPOL.track_r_t);
			boolean_r_t results = default(boolean_r_t);
			BODY.boolean_2(target_body, count, toolBodies, &options, &track_p, &results);
			return target_body.Value;
		}

		/// <summary>
		/// Zero is rejected before asking Parasolid.
		/// </summary>
		public unsafe static bool IsValidEnty(int PsEnty)
		{
			if (PsEnty == 0)
			{
				return false;
			}
			LOGICAL_t is_entity = LOGICAL_t.@false;
			ENTITY.@is(PsEnty, &is_entity);
			if (is_entity == LOGICAL_t.@false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses geometric range only when both entities are geometry; any other pair, including one
		/// geometry and one topology, goes through TOPOL.range. Distance is reset to 0 whenever no
		/// range is found.
		/// </summary>
		public unsafe static bool FindDistanceBetween(ENTITY_t FirstEntity, ENTITY_t SecondEntity, ref double Distance)
		{
			ERROR.code_t code = 0;
			LOGICAL_t is_entity = LOGICAL_t.@false;
			ENTITY.is_geom(FirstEntity, &is_entity);
			LOGICAL_t is_entity2 = LOGICAL_t.@false;
			ENTITY.is_geom(SecondEntity, &is_entity2);
			range_result_t rang = default(range_result_t);
			range_2_r_t results = default(range_2_r_t);
			if ((bool)is_entity && (bool)is_entity2)
			{
				GEOM.range_o_t options = new GEOM.range_o_t(regard: true);
				code = GEOM.range((GEOM_t)FirstEntity.Value, (GEOM_t)SecondEntity.Value, &options, &rang, &results);
			}
			else
			{
				TOPOL.range_o_t options2 = new TOPOL.range_o_t(regard: true);
				code = TOPOL.range((TOPOL_t)FirstEntity.Value, (TOPOL_t)SecondEntity.Value, &options2, &rang, &results);
			}
			if (code == 0 && rang == range_result_t.found)
			{
				Distance = results.distance;
				return true;
			}
			Distance = 0.0;
			return false;
		}

		/// <summary>
		/// Pos is the point whose minimum distance to the whole array is measured.
		/// </summary>
		public unsafe static bool FindDistBtwnPosToplArray(TOPOL_t[] Topologyarr, double[] Pos, ref double Distance)
		{
			bool result = false;
			VECTOR_t biased_geometry = new VECTOR_t(Pos);
			TOPOL.range_array_vector_o_t options = new TOPOL.range_array_vector_o_t(regard: true);
			range_result_t rang = default(range_result_t);
			range_1_r_t results = default(range_1_r_t);
			if (TOPOL.range_array_vector(Topologyarr.Length, Topologyarr, biased_geometry, &options, &rang, &results) == 0 && rang == range_result_t.found)
			{
				Distance = results.distance;
				result = true;
			}
			else
			{
				Distance = 0.0;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only the first entity's class is checked. When that class value is 5001, or is 5006 and
		/// IsPointBody holds, evaluation is skipped and true is returned with the output arrays
		/// untouched. The caller must size the arrays for eval_mass_props, and topols must hold at
		/// least one element.
		/// </summary>
		public unsafe static bool GetTopologicalBodyProperties(int n_topols, TOPOL_t[] topols, ref double[] amount, ref double[] mass, ref double[] c_of_g, ref double[] m_of_i, ref double[] periphery, ref CLASS_t class_type)
		{
			if ((int)topols[0] != 0)
			{
				CLASS_t entityClass = (CLASS_t)0;
				ENTITY.ask_class((ENTITY_t)topols[0], &entityClass);
				class_type = entityClass;
				bool isPointBody = false;
				if ((int)entityClass == 5006)
				{
					isPointBody = IsPointBody((int)topols[0]);
				}
				TOPOL.eval_mass_props_o_t props_options = new TOPOL.eval_mass_props_o_t(regard: true);
				if (!isPointBody && (int)entityClass != 5001 && TOPOL.eval_mass_props(n_topols, topols, 0.0, &props_options, amount, mass, c_of_g, m_of_i, periphery) != 0)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// With mass set to mass_t.mass, the first output array (named density here) receives the
		/// amount, which for a face is its area; 1E-08 is the accuracy passed to eval_mass_props.
		/// </summary>
		public unsafe static bool FaceGetArea(int face, ref double dFaceArea)
		{
			if (!IsFace(face))
			{
				return false;
			}
			TOPOL_t[] topols = new TOPOL_t[1]
			{
				(TOPOL_t)face
			};
			TOPOL.eval_mass_props_o_t props_options = new TOPOL.eval_mass_props_o_t(regard: true)
			{
				mass = mass_t.mass
			};
			double[] density = new double[1];
			double[] c_of_g = new double[1];
			double[] m_of_i = new double[1];
			double[] centroid = new double[1];
			double[] p_of_i = new double[1];
			ERROR.code_t code = TOPOL.eval_mass_props(1, topols, 1E-08, &props_options, density, centroid, c_of_g, m_of_i, p_of_i);
			if (code == 0)
			{
				dFaceArea = density[0];
			}
			topols = null;
			c_of_g = null;
			m_of_i = null;
			centroid = null;
			p_of_i = null;
			density = null;
			return code == 0;
		}

		/// <summary>
		/// A null array gives an empty Box3D; otherwise each entity's box is merged into the first
		/// through Box3D.Add.
		/// </summary>
		public static Box3D GetEntitiesBoundingBox(TOPOL_t[] l_iSelEntities)
		{
			Box3D box = new Box3D();
			if (l_iSelEntities == null)
			{
				return box;
			}
			box = GetEntityBoundingBox(l_iSelEntities[0]);
			for (int i = 1; i < l_iSelEntities.Length; i++)
			{
				Box3D entityBox = new Box3D();
				entityBox = GetEntityBoundingBox(l_iSelEntities[i]);
				box = Box3D.Add(box, entityBox);
			}
			return box;
		}

		/// <summary>
		/// The three ref outputs are added to, never reset, so callers should pass zeros. Sheet
		/// bodies are found before sectioning so that their perimeter can be added separately. Only
		/// bodies whose type value is 5601 or 5602 are sectioned. An empty list returns before any
		/// mark is created.
		/// </summary>
		public unsafe static void GetSectionViewProp(System.Collections.ArrayList CurrentBodies, int Plane, double m_NonManiFoldEdgePerimeter, ref double SecPerimeter, ref double SectionArea, ref double SecVolume)
		{
			int count = CurrentBodies.Count;
			if (count <= 0)
			{
				return;
			}
			System.Collections.ArrayList sheetBodies = new System.Collections.ArrayList();
			System.Collections.ArrayList sectionBodies = new System.Collections.ArrayList();
			System.Collections.ArrayList sectionLoops = new System.Collections.ArrayList();
			MARK_t mark_p = default(MARK_t);
			MARK.create(&mark_p);
			for (int i = 0; i < count; i++)
			{
				BODY_t body = new BODY_t((int)CurrentBodies[i]);
				if (IsSheetBody((int)body))
				{
					sheetBodies.Add((int)body);
				}
			}
			System.Collections.ArrayList bodiesToSection = new System.Collections.ArrayList();
			for (int j = 0; j < CurrentBodies.Count; j++)
			{
				BODY.type_t type = BODY.type_t.solid;
				GetBodyType(new ENTITY_t((int)CurrentBodies[j]), ref type);
				if ((int)type == 5601 || (int)type == 5602)
				{
					bodiesToSection.Add(CurrentBodies[j]);
				}
			}
			// Clear empties the caller's ArrayList object itself; setting the parameter to null
			// does not affect the caller.
			CurrentBodies.Clear();
			CurrentBodies = null;
			int[][] ExtractedBodies = new int[count][];
			int[][] sectionedLoops = new int[count][];
			CollectSectionedBodies(bodiesToSection, Plane, ref ExtractedBodies, ref sectionedLoops, true);
			bodiesToSection.Clear();
			bodiesToSection = null;
			for (int k = 0; k < ExtractedBodies.Length; k++)
			{
				if (ExtractedBodies[k] == null)
				{
					continue;
				}
				for (int l = 0; l < ExtractedBodies[k].Length; l++)
				{
					// Sheet pieces from the section are left out of the volume total.
					if (!IsSheetBody(ExtractedBodies[k][l]))
					{
						sectionBodies.Add(ExtractedBodies[k][l]);
					}
				}
			}
			for (int m = 0; m < sectionedLoops.Length; m++)
			{
				if (sectionedLoops[m] == null)
				{
					continue;
				}
				for (int n = 0; n < sectionedLoops[m].Length; n++)
				{
					sectionLoops.Add(sectionedLoops[m][n]);
				}
			}
			if (ExtractedBodies != null)
			{
				ExtractedBodies = null;
			}
			if (sectionedLoops != null)
			{
				sectionedLoops = null;
			}
			double sheetPerimeter = 0.0;
			for (int s = 0; s < sheetBodies.Count; s++)
			{
				sheetPerimeter += GetSectionedSheetPerimeter((int)sheetBodies[s], Plane);
			}
			DeleteEntity((int)(PLMComponents.Parasolid.PK_.Unsafe.ENTITY_t)Plane);
			double Top_SurArea_periphery = 0.0;
			GetMassProperties(sectionLoops, Periphery: true, bNeedAmount: true, ref SectionArea, ref SecPerimeter);
			GetMassProperties(sectionBodies, Periphery: false, bNeedAmount: true, ref SecVolume, ref Top_SurArea_periphery);
			// The non-manifold edge perimeter is used only when the section loops give no
			// perimeter at all; the sheet perimeter is added in either case.
			if (SecPerimeter == 0.0 && m_NonManiFoldEdgePerimeter > 0.0)
			{
				SecPerimeter += m_NonManiFoldEdgePerimeter;
			}
			SecPerimeter += sheetPerimeter;
			// Rolling back to the mark undoes model changes made since MARK.create, including the
			// sectioning and the plane delete.
			MARK.@goto(mark_p);
			MARK.delete(mark_p);
		}

		/// <summary>
		/// Adds each entity's amount and periphery to the two ref totals, so a second call keeps
		/// accumulating. Periphery false turns off periphery evaluation, and bNeedAmount false
		/// turns off the amount. Returns false on a nonzero code or any exception.
		/// </summary>
		private unsafe static bool GetMassProperties(System.Collections.ArrayList TopologyList, bool Periphery, bool bNeedAmount, ref double Top_Vol_SurfArea, ref double Top_SurArea_periphery)
		{
			try
			{
				TOPOL_t[] topols = new TOPOL_t[TopologyList.Count];
				for (int i = 0; i < TopologyList.Count; i++)
				{
					topols[i] = (TOPOL_t)(int)TopologyList[i];
				}
				TOPOL.eval_mass_props_o_t props_options = new TOPOL.eval_mass_props_o_t(regard: true)
				{
					mass = mass_t.mass
				};
				if (!Periphery)
				{
					props_options.periphery = mass_periphery_t.no;
				}
				if (!bNeedAmount)
				{
					props_options.mass = mass_t.no;
				}
				double[] amount = new double[TopologyList.Count];
				double[] mass = new double[TopologyList.Count];
				double[] periphery = new double[TopologyList.Count];
				if (TOPOL.eval_mass_props(TopologyList.Count, topols, 0.0, &props_options, amount, mass, null, null, periphery) == 0)
				{
					for (int j = 0; j < TopologyList.Count; j++)
					{
						Top_Vol_SurfArea += amount[j];
						Top_SurArea_periphery += periphery[j];
					}
					amount = null;
					mass = null;
					periphery = null;
					return true;
				}
				amount = null;
				mass = null;
				periphery = null;
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The average thickness treats volume over half the surface area as thickness. A 100 x 50
		/// x 2 plate has volume 10000 and area 10600, so halfArea = 5300 and averageThickness ≈
		/// 1.887.
		/// </summary>
		public static double GetSheetMetalWallThickness(int body, double dBBoxDiagLen)
		{
			System.Collections.ArrayList bodyList = new System.Collections.ArrayList(1)
			{
				body
			};
			double Top_Vol_SurfArea = 0.0;
			double Top_SurArea_periphery = 0.0;
			GetMassProperties(bodyList, Periphery: true, bNeedAmount: true, ref Top_Vol_SurfArea, ref Top_SurArea_periphery);
			bodyList.Clear();
			double halfArea = Top_SurArea_periphery / 2.0;
			double averageThickness = Top_Vol_SurfArea / halfArea;
			List<int> faceList = new List<int>();
			GetFaceList(body, ref faceList);
			Dictionary<int, double> faceThicknessList = new Dictionary<int, double>(faceList.Count);
			List<int> lateralFacesList = new List<int>();
			// Faces with inner loops are sampled first; the faces bounding those loops are
			// gathered as lateral faces and removed from the candidates below.
			List<int> selectedFaces = CollectInnerLoopFaces(faceList, dBBoxDiagLen, ref faceThicknessList, ref lateralFacesList);
			for (int i = 0; i < lateralFacesList.Count; i++)
			{
				if (faceList.Contains(lateralFacesList[i]))
				{
					faceList.Remove(lateralFacesList[i]);
				}
			}
			// The limit is taken after lateral faces are removed but before sampled faces are, and
			// is capped at 10: 18 remaining faces give 10, 6 give 6.
			int testLimit = (faceList.Count <= 10) ? faceList.Count : 10;
			for (int j = 0; j < selectedFaces.Count; j++)
			{
				faceList.Remove(selectedFaces[j]);
			}
			if (selectedFaces.Count < testLimit)
			{
				// Tops up the sample with faces of largest perimeter when the inner-loop faces
				// fall short of the limit.
				CollectLargerFaces(faceList, dBBoxDiagLen, testLimit, ref selectedFaces, ref faceThicknessList);
			}
			if (selectedFaces.Count < testLimit)
			{
				testLimit = selectedFaces.Count;
			}
			faceList.Clear();
			faceList = null;
			List<double> wallThicknesses = new List<double>();
			for (int k = 0; k < selectedFaces.Count; k++)
			{
				int face = selectedFaces[k];
				double[] pos = new double[3];
				FaceGetPoint(face, pos);
				double[] faceDir = new double[3];
				double[] planeDir = new double[3];
				double thickness = 0.0;
				// Thicknesses measured during selection are reused instead of measuring the face
				// again.
				if (faceThicknessList.ContainsKey(face))
				{
					thickness = faceThicknessList[face];
				}
				else
				{
					GetWallThickness(face, pos, dBBoxDiagLen, ref thickness, ref faceDir, ref planeDir);
				}
				faceDir = null;
				planeDir = null;
				pos = null;
				// Only positive thicknesses are kept; each is compared with averageThickness
				// through MathUtility, the lower check with zero tolerance and the upper check
				// with a tolerance equal to the average itself.
				if (thickness > 0.0 && MathUtility.GE_M(thickness, averageThickness, 0.0) && MathUtility.LE_M(thickness, averageThickness, averageThickness))
				{
					wallThicknesses.Add(thickness);
				}
			}
			faceThicknessList.Clear();
			faceThicknessList = null;
			selectedFaces.Clear();
			selectedFaces = null;
			double result = -1.0;
			try
			{
				// An empty wallThicknesses list makes CollectRecurringData throw on wallThick[0].
				// The fallback then returns -1, since there is no mean to take.
				return CollectRecurringData(wallThicknesses, testLimit);
			}
			catch
			{
				// The fallback is the plain mean of the kept thicknesses, or -1 when none were
				// kept.
				double sum = 0.0;
				for (int l = 0; l < wallThicknesses.Count; l++)
				{
					sum += wallThicknesses[l];
				}
				if (wallThicknesses.Count > 0)
				{
					result = sum / (double)wallThicknesses.Count;
				}
				return result;
			}
			finally
			{
				wallThicknesses.Clear();
				wallThicknesses = null;
			}
		}

		/// <summary>
		/// Values within 4E-05 of an existing key are counted under that key, so the first value
		/// seen in a group stands for the whole group. The most frequent key wins only if its count
		/// reaches 70 percent of the limit, with integer division. A limit of 10 needs 7 matches;
		/// with only 5 values the limit drops to 5 and 350 / 100 gives 3. Otherwise -1.
		/// </summary>
		private static double CollectRecurringData(List<double> wallThick, int iTestLimit)
		{
			double result = -1.0;
			Dictionary<double, int> counts = new Dictionary<double, int>(wallThick.Count);
			counts.Add(wallThick[0], 1);
			for (int i = 1; i < wallThick.Count; i++)
			{
				double key = wallThick[i];
				double matchedKey = 0.0;
				bool found = false;
				Dictionary<double, int>.KeyCollection keys = counts.Keys;
				foreach (double item in keys)
				{
					if (MathUtility.EQ_M(key, item, 4E-05))
					{
						matchedKey = item;
						found = true;
						break;
					}
				}
				if (found)
				{
					counts[matchedKey]++;
				}
				else
				{
					counts.Add(key, 1);
				}
			}
			int maxCount = 0;
			double mostFrequent = -1.0;
			foreach (KeyValuePair<double, int> item2 in counts)
			{
				// The strict comparison keeps the first key reached during enumeration when counts
				// tie.
				if (maxCount < item2.Value)
				{
					mostFrequent = item2.Key;
					maxCount = item2.Value;
				}
			}
			if (wallThick.Count < iTestLimit)
			{
				iTestLimit = wallThick.Count;
			}
			int minCount = (iTestLimit * 70) / 100;
			if (maxCount >= minCount)
			{
				result = mostFrequent;
			}
			counts.Clear();
			counts = null;
			return result;
		}

		/// <summary>
		/// Peripheries are sorted largest first and each is matched back to an unused face with
		/// that exact periphery, so faces with equal perimeters are picked one by one through
		/// usedFaces. A face joins the selection only if IsParallelNormalAvailable accepts it, and
		/// that call may also record its thickness.
		/// </summary>
		private static void CollectLargerFaces(List<int> faceList, double dBBoxDiagLen, int iTestLimit, ref List<int> faceSelList, ref Dictionary<int, double> faceThicknessList)
		{
			if (faceSelList.Count >= iTestLimit)
			{
				return;
			}
			Dictionary<int, double> facePeripheries = new Dictionary<int, double>(faceList.Count);
			List<double> peripheries = new List<double>(faceList.Count);
			for (int i = 0; i < faceList.Count; i++)
			{
				System.Collections.ArrayList faceTopology = new System.Collections.ArrayList(1);
				faceTopology.Add(faceList[i]);
				double Top_Vol_SurfArea = 0.0;
				double Top_SurArea_periphery = 0.0;
				GetMassProperties(faceTopology, Periphery: true, bNeedAmount: false, ref Top_Vol_SurfArea, ref Top_SurArea_periphery);
				facePeripheries.Add(faceList[i], Top_SurArea_periphery);
				peripheries.Add(Top_SurArea_periphery);
				faceTopology.Clear();
			}
			peripheries.Sort();
			peripheries.Reverse();
			List<int> usedFaces = new List<int>();
			for (int j = 0; j < peripheries.Count; j++)
			{
				int face = 0;
				for (int k = 0; k < faceList.Count; k++)
				{
					face = faceList[k];
					if (usedFaces.Contains(face) || !facePeripheries.ContainsKey(face))
					{
						continue;
					}
					double periphery = facePeripheries[face];
					if (peripheries[j] == periphery)
					{
						usedFaces.Add(face);
						break;
					}
				}
				if (face != 0 && IsParallelNormalAvailable(face, dBBoxDiagLen, ref faceThicknessList))
				{
					faceSelList.Add(face);
				}
				if (faceSelList.Count >= iTestLimit)
				{
					break;
				}
			}
			facePeripheries.Clear();
			facePeripheries = null;
			peripheries.Clear();
			peripheries = null;
			usedFaces.Clear();
			usedFaces = null;
		}

		/// <summary>
		/// Faces for which FaceGetInnerLoopFaces returns false are skipped entirely. Otherwise the
		/// face is selected when IsParallelNormalAvailable accepts it, and its loop faces are added
		/// to lateralFacesList whether or not it was selected.
		/// </summary>
		private static List<int> CollectInnerLoopFaces(List<int> faceList, double dBBoxDiagLen, ref Dictionary<int, double> faceThicknessList, ref List<int> lateralFacesList)
		{
			List<int> innerLoopFaces = new List<int>();
			GetParentBody(faceList[0]);
			for (int i = 0; i < faceList.Count; i++)
			{
				int face = faceList[i];
				List<int> loopFaces = new List<int>();
				if (!FaceGetInnerLoopFaces(face, ref loopFaces))
				{
					continue;
				}
				if (IsParallelNormalAvailable(face, dBBoxDiagLen, ref faceThicknessList))
				{
					innerLoopFaces.Add(face);
				}
				if (loopFaces.Count > 0)
				{
					lateralFacesList.AddRange(loopFaces);
				}
			}
			return innerLoopFaces;
		}

		/// <summary>
		/// Only the maximum coordinates are checked: any that reach 10000 are set to 0, so xmax =
		/// 12000 comes back as 0 while the minimums stay as measured.
		/// </summary>
		public static Box3D GetBoundingBox(int bodyid)
		{
			TOPOL_t entity = new TOPOL_t(bodyid);
			Box3D entityBoundingBox = GetEntityBoundingBox(entity);
			if (entityBoundingBox.xmax >= 10000.0)
			{
				entityBoundingBox.xmax = 0.0;
			}
			if (entityBoundingBox.ymax >= 10000.0)
			{
				entityBoundingBox.ymax = 0.0;
			}
			if (entityBoundingBox.zmax >= 10000.0)
			{
				entityBoundingBox.zmax = 0.0;
			}
			return entityBoundingBox;
		}
        /// <summary>
        /// The copy's tag is written to newPsTag; the original entity is left in place.
        /// </summary>
        public unsafe static void CopyEntity(int oldPsTag, ref int newPsTag)
        {
			ENTITY_t newEntity;
			ENTITY.copy(new ENTITY_t(oldPsTag), &newEntity);
			newPsTag = newEntity.Value;
		}
	}
}
